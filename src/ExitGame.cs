using UnityEngine;

/// <summary>
/// Exit application on android back button.
/// </summary>
public class ExitGame : MonoBehaviour
{
    /// <summary>
    /// Called every frame.
    /// </summary>
    void LateUpdate()
    {
        // Escape is what Unity reports for the Android back button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.LogError("Exit Game");
            Application.Quit();
        }
    }
}

// A plain stand-in for Unity's UI Text.
namespace UnityEngine.UI;

public class Text : UnityEngine.Component
{
    public string text;
}

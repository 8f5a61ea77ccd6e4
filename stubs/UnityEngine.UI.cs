// Stand-in for Unity's UI text: the display only holds the text that it is given.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}

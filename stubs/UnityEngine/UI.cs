// Stand-in for Unity's UI Text: it only holds the text that the host prints.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

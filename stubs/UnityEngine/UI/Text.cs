// Stand-in of the Unity engine (not Unity's code): a UI text, with nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

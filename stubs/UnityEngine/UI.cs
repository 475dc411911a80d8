// Stand-in for the Unity engine's UI Text: the string that a label shows.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text="";
    }
}

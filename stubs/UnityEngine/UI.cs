// Stand-in for UnityEngine.UI's Text and Image components (Unity engine, not rebuilt here).
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public float fillAmount = 1f;
    }
}

// Stand-in for the game engine's UI (namespace UnityEngine.UI): Text, Image and Button as the scripts use
// them. Nothing is drawn; CrossFadeAlpha sets the alpha at once.
namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public float alpha = 1;
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
    }

    public class Button : Component
    {
        public Image image => GetComponent<Image>();
    }
}

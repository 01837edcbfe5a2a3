/*
 * Stand-in for Unity's UnityEngine.UI: an Image that keeps the sprite it shows, and a Button.
 * Nothing is drawn here.
 */
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Sprite overrideSprite;

        // There is no layout here, so resizing to the sprite changes nothing.
        public void SetNativeSize() { }
    }

    public class Button : Component { }
}

// Stand-in for Unity's UI package (namespace UnityEngine.UI): the components that the scripts use, as plain state.
using System;

namespace UnityEngine.UI
{
    public class Button : Behaviour { }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;
        // Kept within 0..1, as in Unity.
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }
}

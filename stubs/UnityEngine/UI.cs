// Stand-in for the Unity engine's UI: values only, nothing is drawn.
using System;

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float minValue;
        public float maxValue = 1f;
        float current;

        public float value
        {
            get { return current; }
            set { current = Math.Clamp(value, minValue, maxValue); }
        }

        public float normalizedValue
        {
            // Equal bounds divide by zero; Unity's Slider returns 0.
            get { return (current - minValue) / (maxValue - minValue); }
        }
    }

    public class Image : Component
    {
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Text : Component
    {
        public string text;
    }
}

// Stand-in for Unity's UI (UnityEngine.UI): the bar and the image that the game's scripts use.
// Not Unity: nothing is drawn, the values are kept as the real controls keep them.
using System;

namespace UnityEngine.UI
{
    /// <summary>
    /// value stays between minValue and maxValue (0 and 1 until the scene sets them).
    /// </summary>
    public class Slider : MonoBehaviour
    {
        float min;
        float max = 1f;
        float current;

        public float minValue
        {
            get { return min; }
            set { min = value; this.value = current; }
        }

        public float maxValue
        {
            get { return max; }
            set { max = value; this.value = current; }
        }

        public float value
        {
            get { return current; }
            set { current = Math.Clamp(value, min, max); }
        }
    }

    public class Image : MonoBehaviour
    {
        float fill = 1f;

        /// <summary>
        /// Kept between 0 and 1.
        /// </summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }
}

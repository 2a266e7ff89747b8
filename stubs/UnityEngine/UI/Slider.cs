// Stand-in for the engine's UI Slider: stores its value and tells its listeners when it changes.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField]
        private float m_Value;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        public float value
        {
            get => m_Value;
            set
            {
                if (m_Value == value)
                {
                    return;
                }
                m_Value = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

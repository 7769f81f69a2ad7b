// Stand-in for the Unity engine's UI components (UnityEngine.UI) that the scripts use.
using System;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		float fill = 1;

		// Clamped to 0..1, as in the engine.
		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0, 1); }
		}
	}

	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Button : MonoBehaviour
	{
	}

	public class Slider : MonoBehaviour
	{
		// What the scene wires to the slider; it runs when the value changes, from a drag or a script.
		public Action<float> onValueChanged;
		float mValue;

		public float value {
			get { return mValue; }
			set {
				if (mValue != value) {
					mValue = value;
					onValueChanged?.Invoke (value);
				}
			}
		}
	}
}

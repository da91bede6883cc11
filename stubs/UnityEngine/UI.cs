// Stand-in for the Unity engine: the UI components (UnityEngine.UI). They hold state; nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Text : Graphic
	{
		public string text { get; set; } = string.Empty;
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }

		public float fillAmount { get; set; } = 1f;

		/// <summary>
		/// Does nothing here; Unity sizes the RectTransform to the sprite.
		/// </summary>
		public void SetNativeSize()
		{
		}
	}

	public class RawImage : Graphic
	{
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		public bool isOn { get; set; }
	}

	public class InputField : Selectable
	{
		public string text { get; set; } = string.Empty;
	}

	public class Slider : Selectable
	{
		private float current;

		public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float>();

		public float value
		{
			get { return this.current; }
			// Unity clamps the value to the slider's range, 0 to 1 by default; here any value is
			// stored and reported.
			set
			{
				if (this.current != value)
				{
					this.current = value;
					this.onValueChanged.Invoke(value);
				}
			}
		}
	}

	public class Scrollbar : Selectable
	{
		public float value { get; set; }
	}

	public class Dropdown : Selectable
	{
		public class OptionData
		{
			public OptionData(string text)
			{
				this.text = text;
			}

			public string text { get; set; }
		}

		public List<OptionData> options { get; } = new List<OptionData>();

		public int value { get; set; }

		public void ClearOptions()
		{
			this.options.Clear();
			this.value = 0;
		}

		public void AddOptions(List<string> texts)
		{
			foreach (string text in texts)
			{
				this.options.Add(new OptionData(text));
			}
		}
	}

	public class ScrollRect : MonoBehaviour
	{
		public RectTransform content { get; set; }

		public bool horizontal { get; set; } = true;

		public bool vertical { get; set; }

		public Vector2 velocity { get; set; }
	}

	public class Mask : MonoBehaviour
	{
	}

	public class Outline : MonoBehaviour
	{
	}
}

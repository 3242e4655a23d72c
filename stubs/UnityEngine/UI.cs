// Stand-in for Unity's UI and EventSystems: the UI components that the scripts set, and the pointer
// interfaces through which the host delivers taps and clicks.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Slider : Behaviour
	{
		public class SliderEvent
		{
			Action<float> listeners;

			public void AddListener(Action<float> call)
			{
				listeners += call;
			}

			internal void Invoke(float value)
			{
				if (listeners != null)
				{
					listeners(value);
				}
			}
		}

		public SliderEvent onValueChanged = new SliderEvent();
		float _value;

		/// <summary>
		/// Setting a new value fires onValueChanged.
		/// </summary>
		public float value
		{
			get { return _value; }
			set
			{
				if (_value != value)
				{
					_value = value;
					onValueChanged.Invoke(value);
				}
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}

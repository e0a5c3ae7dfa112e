// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): the labels and the
// fill image that the scripts set; nothing is drawn, and nothing calls the events.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Font font;
	}

	public class Image : Behaviour
	{
		float fill = 1f;

		public float fillAmount {
			get { return fill; }
			set { fill = Mathf.Clamp (value, 0, 1); }
		}
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
	}

	public abstract class UnityEvent<T0>
	{
	}

	public abstract class UnityEvent<T0, T1>
	{
	}

	public abstract class UnityEvent<T0, T1, T2>
	{
	}
}

// Stand-in for the StartApp ad SDK: no ad is served; the ad "arrives" at once and each call logs
// what it was asked to do.
using UnityEngine;

namespace StartApp
{
	public class StartAppWrapper
	{
		public enum AdMode
		{
			AUTOMATIC
		}

		public interface AdEventListener
		{
			void onReceiveAd ();

			void onFailedToReceiveAd ();
		}

		public interface AdDisplayListener
		{
			void adHidden ();

			void adDisplayed ();

			void adClicked ();
		}

		public static void init ()
		{
			Debug.Log ("StartApp: init");
		}

		public static void loadAd (AdMode mode, AdEventListener listener)
		{
			Debug.Log ("StartApp: load ad " + mode);
			listener.onReceiveAd ();
		}

		public static void showAd (AdDisplayListener listener = null)
		{
			Debug.Log ("StartApp: show ad");
			listener?.adDisplayed ();
		}
	}
}

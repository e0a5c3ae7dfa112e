// Stand-in for the StartApp ad SDK: no ad is served; the ad "arrives" at once, or fails when a test
// sets noFill, and each call logs what it was asked to do.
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

		// Set by a test: the ad server has no ad to give.
		public static bool noFill;
		static bool loaded;

		public static void loadAd (AdMode mode, AdEventListener listener)
		{
			Debug.Log ("StartApp: load ad " + mode);
			loaded = !noFill;
			if (loaded)
				listener.onReceiveAd ();
			else
				listener.onFailedToReceiveAd ();
		}

		// True when a loaded ad was shown.
		public static bool showAd (AdDisplayListener listener = null)
		{
			if (!loaded)
				return false;
			Debug.Log ("StartApp: show ad");
			listener?.adDisplayed ();
			return true;
		}
	}
}

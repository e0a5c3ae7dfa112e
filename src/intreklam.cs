/*
 * Start initializes the StartApp wrapper and loads an ad in automatic mode. The nested event
 * listener shows each received ad at once, and the display listener only logs hide, display and
 * click events. FixedUpdate keeps para in step with the saved Para value that VideoIzle adds to.
 */
using UnityEngine;
using StartApp;

public class intreklam : MonoBehaviour
{

    private StartAppWrapper.AdEventListener adEventListener;
    private int para;

    // Use this for initialization
    void Start ()
    {
        StartAppWrapper.init ();
        adEventListener = new AdEventListenerImplementation ();
        StartAppWrapper.loadAd (StartAppWrapper.AdMode.AUTOMATIC, adEventListener);
    }

    void FixedUpdate ()
    {
        // Reading PlayerPrefs every physics step means para lags the saved value by at most one
        // step.
        para = PlayerPrefs.GetInt ("Para");
    }

    public void VideoIzle ()
    {
        // 2000 coins are added only when showAd reports that an ad was shown. A Para change made
        // since the last FixedUpdate is overwritten.
        if (StartAppWrapper.showAd ())
            PlayerPrefs.SetInt ("Para", para + 2000);
    }

    public class AdEventListenerImplementation : StartAppWrapper.AdEventListener
    {
        /// <summary>
        /// Each event listener creates one display listener and reuses it for every ad it receives.
        /// </summary>
        StartAppWrapper.AdDisplayListener adDisplayListener = new AdDisplayListenerImplementation ();

        public void onReceiveAd ()
        {
            Debug.Log ("Ad received");
            // With this call, any loaded ad is displayed as soon as it arrives, separately from
            // VideoIzle and without awarding coins.
            StartAppWrapper.showAd (adDisplayListener);
        }

        public void onFailedToReceiveAd ()
        {
            Debug.Log ("Ad failed to receive");
        }
    }

    public class AdDisplayListenerImplementation : StartAppWrapper.AdDisplayListener
    {
        public void adHidden ()
        {
            Debug.Log ("Ad Hidden");
        }

        public void adDisplayed ()
        {
            Debug.Log ("Ad Displayed");
        }

        public void adClicked ()
        {
            Debug.Log ("Ad Clicked");
        }
    }
}

/*
 * Level fourteen is won at two deaths in the static counter, which unlocks Level15 and adds 1000
 * to saved Para. Start clears the counter and the stop flag because static fields keep their
 * values between scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bolum14 : MonoBehaviour
{
    public GameObject win;
    public static bool stop;
    public static int dead = 0;

    public Text sonucpara;
    private int para;
    private int total;

    void Start()
    {
        stop = false;

        dead = 0;
        win.SetActive(false);


        para = PlayerPrefs.GetInt("Para");
    }

    // Update is called once per frame
    void Update()
    {
        para = PlayerPrefs.GetInt("Para");
        total = textmanager.oyunicipara + 1000;
        sonucpara.text = "" + total; 
        if (dead == 2)
        {
            win.SetActive(true);

            PlayerPrefs.SetInt("Level15", 1);
            PlayerPrefs.SetInt("Para", para + 1000);

            sonucpara.text = "" + para;
            dead = 0;
        }
    }
}

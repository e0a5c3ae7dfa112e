/*
 * Level thirteen needs a single death. When dead reaches 1, the win panel shows, Level14 is set to
 * 1 and saved Para rises by 1000, e.g. from 400 to 1400.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bolum13 : MonoBehaviour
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
        if (dead == 1)
        {
            win.SetActive(true);

            PlayerPrefs.SetInt("Level14", 1);
            PlayerPrefs.SetInt("Para", para + 1000);
            sonucpara.text = "" + para;
            // Zeroed so that the next frame does not pay again.
            dead = 0;
        }
    }
}

/*
 * Tracks level ten deaths through the static dead counter. Six deaths show the win panel, set
 * Level11 in PlayerPrefs and add 1000 to the saved Para balance.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bolum10 : MonoBehaviour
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
        if (dead == 6)
        {
            win.SetActive(true);

            PlayerPrefs.SetInt("Level11", 1);
            PlayerPrefs.SetInt("Para", para + 1000);
            sonucpara.text = "" + para;
            // The reset stops the bonus from being added again next frame.
            dead = 0;
        }
    }
}

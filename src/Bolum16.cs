/*
 * Level sixteen is won on the first death. When dead reaches 1, Level17 is unlocked, the win panel
 * shows and 1000 is added to saved Para; then the counter is reset so the payout happens once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bolum16 : MonoBehaviour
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
        // Exact match, checked every frame after the label is refreshed.
        if (dead == 1)
        {
            PlayerPrefs.SetInt("Level17", 1);
            win.SetActive(true);

            PlayerPrefs.SetInt("Para", para + 1000);
            sonucpara.text = "" + para;
            dead = 0;
        }
    }
}

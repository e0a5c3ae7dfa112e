/*
 * Level eleven is won in one of two ways. When the static dead counter reaches three, the win
 * panel shows, Level12 is unlocked and 1000 saved money is added. When an object tagged Player or
 * PlayerCar collides with this object, the panel shows and Level12 is unlocked.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bolum11 : MonoBehaviour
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
        if (dead == 3)
        {
            win.SetActive(true);
            PlayerPrefs.SetInt("Level12", 1);
            PlayerPrefs.SetInt("Para", para + 1000);
            sonucpara.text = "" + para;
            dead = 0;
        }
    }

    /// <summary>
    /// The collision path leaves Para and dead untouched.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "PlayerCar")
        {
            win.SetActive(true);
            PlayerPrefs.SetInt("Level12", 1);
        }
    }
}

/*
 * Runs level one. When the armed character's Animator reports "Ates", the two unarmed characters
 * start running along their waypoints. Three deaths count as a win, which unlocks Level2 and adds
 * 1000 to the saved money.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bolum1 : MonoBehaviour
{
    public GameObject win;
    public GameObject silahsiz1;
    public GameObject silahsiz2;
    public GameObject silahli;
    /// <summary>
    /// Static flag. While it is true, the unarmed characters are not started; Start resets it to
    /// false.
    /// </summary>
    public static bool stop;
    /// <summary>
    /// Static death counter for this level, reset in Start and after the win.
    /// </summary>
    public static int dead = 0;

    public Text sonucpara;
    private int para;
    private int total;

    void Start()
    {
        stop = false;

        dead = 0;
        // Hides the panel and turns off both unarmed characters' WaypointMover so they stay still
        // until the shot.
        win.SetActive(false);
        (silahsiz1.GetComponent("WaypointMover") as MonoBehaviour).enabled = false;

        (silahsiz2.GetComponent("WaypointMover") as MonoBehaviour).enabled = false;

        para = PlayerPrefs.GetInt("Para");


    }


    void Update()
    {
        para = PlayerPrefs.GetInt("Para");
        total = textmanager.oyunicipara + 1000;
        sonucpara.text = "" + total; 


        // Destroyed Unity objects compare equal to null, so these checks skip characters that are
        // already removed.
        if (silahli != null)
        {
            if (silahli.GetComponent<Animator>().GetBool("Ates"))
            {
                if (silahsiz1 != null && stop == false)
                {
                    (silahsiz1.GetComponent("WaypointMover") as MonoBehaviour).enabled = true;

                    silahsiz1.GetComponent<Animator>().SetBool("Run", true);
                }
                if (silahsiz2 != null && stop == false)
                {
                    silahsiz2.GetComponent<Animator>().SetBool("Run", true);
                    (silahsiz2.GetComponent("WaypointMover") as MonoBehaviour).enabled = true;
                }
            }

        }


        // Requires exactly three deaths. dead is reset afterwards, so the reward is paid once.
        if (dead == 3)
        {
            win.SetActive(true);

            PlayerPrefs.SetInt("Level2", 1);
            PlayerPrefs.SetInt("Para", para + 1000);
            sonucpara.text = "" + para;
            dead = 0;
        }

    }
}

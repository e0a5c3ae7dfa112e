/*
 * Level fifteen keeps four children still until something tagged Player enters this object's
 * trigger; then it starts their run animations and waypoint movement together. Four deaths in the
 * static counter show the win panel, unlock Level16 and add 1000 to saved Para.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bolum15 : MonoBehaviour
{
    public GameObject win;
    public GameObject cocuk1;
    public GameObject cocuk2;
    public GameObject cocuk3;
    public GameObject cocuk4;

    public static bool stop;
    public static int dead = 0;

    public Text sonucpara;
    private int para;
    private int total;

    void Start()
    {
        stop = false;

        dead = 0;
        // Hides the panel and turns off each child's WaypointMover, so they stand still until the
        // trigger fires.
        win.SetActive(false);
        (cocuk1.GetComponent("WaypointMover") as MonoBehaviour).enabled = false;

        (cocuk2.GetComponent("WaypointMover") as MonoBehaviour).enabled = false;

        (cocuk3.GetComponent("WaypointMover") as MonoBehaviour).enabled = false;

        (cocuk4.GetComponent("WaypointMover") as MonoBehaviour).enabled = false;

        para = PlayerPrefs.GetInt("Para");
    }

    // Update is called once per frame
    void Update()
    {
        para = PlayerPrefs.GetInt("Para");
        total = textmanager.oyunicipara + 1000;
        sonucpara.text = "" + total; 

        // dead is zeroed after paying, so the bonus is written once.
        if (dead == 4)
        {
            win.SetActive(true);
            PlayerPrefs.SetInt("Level16", 1);
            PlayerPrefs.SetInt("Para", para + 1000);
            sonucpara.text = "" + para;
            dead = 0;
        }
    }


    /// <summary>
    /// Fires on every entry. Later entries set the same flags again and change nothing.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Only the Player tag starts the children; other colliders are ignored.
        if (other.GetComponent<Collider>().tag == "Player")
        {


            (cocuk1.GetComponent("WaypointMover") as MonoBehaviour).enabled = true;

            cocuk1.GetComponent<Animator>().SetBool("Run", true);
            cocuk2.GetComponent<Animator>().SetBool("Run", true);
            (cocuk2.GetComponent("WaypointMover") as MonoBehaviour).enabled = true;

            cocuk3.GetComponent<Animator>().SetBool("Run", true);
            (cocuk3.GetComponent("WaypointMover") as MonoBehaviour).enabled = true;

            cocuk4.GetComponent<Animator>().SetBool("Run", true);
            (cocuk4.GetComponent("WaypointMover") as MonoBehaviour).enabled = true;




        }


    }
}

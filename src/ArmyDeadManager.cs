/*
 * Watches a shared kill counter and, when it reaches the number set for this scene, shows the win
 * panel, unlocks the next level in PlayerPrefs and adds 1000 to the saved money. Start zeroes the
 * counter and records the scene name. Update runs every frame: it refreshes the reward label from
 * textmanager.oyunicipara and then checks the counter. The scene name decides which key gets set:
 * scene "N" unlocks "Level" followed by N+1, and "antiroll-test" unlocks "Level2", the same as
 * scene "1".
 */
using UnityEngine;
using UnityEngine.UI;

public class ArmyDeadManager : MonoBehaviour
{


    /// <summary>
    /// Target count set in the Inspector. The check uses ==, so the win fires only when OlenSayisi
    /// equals this exactly.
    /// </summary>
    public int OlumSayisi;
    /// <summary>
    /// Static, so there is one counter shared by every script, and it keeps its value across scene
    /// loads; that is why Start and each win branch reset it to 0.
    /// </summary>
    public static int OlenSayisi;
    /// <summary>
    /// Win panel, switched on once the count is met.
    /// </summary>
    public GameObject win;

    /// <summary>
    /// UI label showing the reward total.
    /// </summary>
    public Text sonucpara;
    private int para;
    private int total;

    /// <summary>
    /// Name of the loaded scene, compared with the strings below to pick which level to unlock.
    /// </summary>
    public string bolumAdi;
    // Use this for initialization
    void Start()
    {

        // Clears any count left over from an earlier scene, because the static field outlives it.
        OlenSayisi = 0;

        // Set here at start, so any value typed in the Inspector is overwritten.
        bolumAdi = Application.loadedLevelName;

    }

    // Update is called once per frame
    void Update()
    {
        // Read again every frame, so the 1000 bonus is added to the latest saved balance.
        para = PlayerPrefs.GetInt("Para");
        // The shown reward is the in-game money plus the 1000 bonus, e.g. 250 becomes 1250. It is
        // not the saved balance.
        total = textmanager.oyunicipara + 1000;
        sonucpara.text = "" + total;

        // Each branch below resets OlenSayisi to 0, so with a nonzero target this block runs for
        // one frame and is not repeated every frame.
        if (OlumSayisi == OlenSayisi)
        {


            // Worked case, which holds for every branch: with Para saved as 2500, winning writes
            // 3500 and sets the unlock key to 1. This test scene unlocks Level2.
            if (bolumAdi == "antiroll-test")
            {

                Debug.Log("Kazandın");
                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level2", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }


            // Scenes "1" to "17" each unlock the next number's key. A scene name that matches none
            // of these strings gets no win handling here.
            if (bolumAdi == "1")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level2", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "2")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level3", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "3")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level4", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "4")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level5", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "5")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level6", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "6")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level7", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "7")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level8", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "8")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level9", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "9")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level10", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "10")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level11", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "11")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level12", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "12")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level13", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "13")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level14", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "14")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level15", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "15")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level16", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            if (bolumAdi == "16")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level17", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }

            // Last scene handled: "17" unlocks Level18.
            if (bolumAdi == "17")
            {

                OlenSayisi = 0;
                win.SetActive(true);
                PlayerPrefs.SetInt("Level18", 1);
                PlayerPrefs.SetInt("Para", para + 1000);
                sonucpara.text = "" + total;
            }


        }


    }
}

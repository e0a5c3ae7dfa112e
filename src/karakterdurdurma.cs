/*
 * Sets the static dur flag, which healt reads to hold back Walk, and clears Walk on animatorobj's
 * Animator while a Secim, Player or PlayerCar object stays in this trigger. Leaving reverses both.
 */
using UnityEngine;

public class karakterdurdurma : MonoBehaviour {

    /// <summary>
    /// All instances share this flag, and each Start resets it to false.
    /// </summary>
    public static bool dur;
    public GameObject animatorobj;
    private Animator anim2;
    // Use this for initialization
    void Start () {
        dur = false;
        anim2 = animatorobj.GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
       

    }
    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.tag == "Secim" || other.gameObject.tag == "Player" || other.gameObject.tag == "PlayerCar")
        {
            dur = true;
            anim2.SetBool("Walk", false);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Secim" || other.gameObject.tag == "Player" || other.gameObject.tag == "PlayerCar")
        {
            dur = false;
            anim2.SetBool("Walk", true);
        }
    }
}

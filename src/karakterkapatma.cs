/*
 * Shows karakter and sets Walk on animator's Animator while a Secim-tagged object stays in this
 * trigger. When it leaves, karakter is hidden and Run and Walk are both cleared; karakter starts
 * hidden.
 */
using UnityEngine;

public class karakterkapatma : MonoBehaviour {
    public GameObject animator;
    private Animator anim;
    private Vector3 startpos;
    public GameObject karakter;
    // Use this for initialization
    void Start () {
        anim = animator.GetComponent<Animator>();
        startpos = transform.position;
        karakter.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
    
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Secim")
        {
            // OnTriggerStay runs every physics step while contact lasts, so these states are
            // applied again on each step.
            karakter.SetActive(true);
            anim.SetBool("Run", false);
            anim.SetBool("Walk", true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Secim")
        {
            karakter.SetActive(false);
            anim.SetBool("Run", false);
            anim.SetBool("Walk", false);
        }
    }

}

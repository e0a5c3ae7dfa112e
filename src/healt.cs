/*
 * Controls a character whose karakter object starts hidden. While a Secim-tagged object stays in
 * the trigger, karakter is shown and Walk plays, unless karakterdurdurma.dur is true. A collision
 * with PlayerCar replaces the object with a ragdoll and a para object. A collision with Line
 * returns it to where it started.
 */
using UnityEngine;

public class healt : MonoBehaviour {
    public float can;
    public GameObject RagDoll;
    public GameObject para;
    Animator anim;
    private Vector3 startpos;
    public GameObject karakter;

    void Start () {
        anim = GetComponent<Animator>();
        startpos = transform.position;
        can = 10;
        karakter.SetActive(false);
        anim.SetBool("Run", false);
        anim.SetBool("Walk", false);
    }
	
	// Update is called once per frame
	void Update () {
    
    }
    public void olum()
    {
        Instantiate(RagDoll, transform.position, transform.rotation);
        // para keeps its own prefab rotation rather than this object's rotation.
        Instantiate(para, transform.position, para.transform.rotation);
        Destroy(gameObject);
    }
    void OnCollisionEnter(Collision col)
    {
        Debug.Log("TEMAS");
        if (col.gameObject.tag == "PlayerCar")
        {
            Debug.Log("OLUM");
            olum();
        }
        if (col.gameObject.tag == "Line")
        {
            // startpos is the position recorded in Start.
            transform.position = startpos;
        }
        
    }


    /// <summary>
    /// Only a value of 1 turns Run on. Any other value leaves the animator unchanged.
    /// </summary>
    void Run(int run)
    {
        Debug.Log("Mesaj Alındı " + run);
        if (run == 1)
        {
            anim.SetBool("Run", true);
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Secim")
        {
            karakter.SetActive(true);
            // When dur is true, Walk is left as it is rather than cleared.
            if (!karakterdurdurma.dur)
            {
                anim.SetBool("Walk", true);
            }
            
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Secim")
        {
            karakter.SetActive(false);
            anim.SetBool("Run", false);
            // Walk is set to true on exit, not false.
            anim.SetBool("Walk", true);
        }
    }
}

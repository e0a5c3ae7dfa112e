/*
 * olum adds one to ArmyDeadManager.OlenSayisi and to dead in every Bolum1 to Bolum17 class,
 * whichever level is playing. It then disables the capsule collider, starts the Die animation and
 * hides the minimap icon. olyoket schedules sil, which destroys the object.
 */
using UnityEngine;

public class dusmanhealth : MonoBehaviour {
    public float can;
    public GameObject RagDoll;
    Animator anim;
    public bl_MiniMapItem MMIcon;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        can = 9;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void olum()
    {
        ArmyDeadManager.OlenSayisi += 1;
        Bolum1.dead += 1;
        Bolum2.dead += 1;
        Bolum3.dead += 1;
        Bolum4.dead += 1;
        Bolum5.dead += 1;
        Bolum6.dead += 1;
        Bolum7.dead += 1;
        Bolum8.dead += 1;
        Bolum9.dead += 1;
        Bolum10.dead += 1;
        Bolum11.dead += 1;
        Bolum12.dead += 1;
        Bolum13.dead += 1;
        Bolum14.dead += 1;
        Bolum15.dead += 1;
        Bolum16.dead += 1;
        Bolum17.dead += 1;
        
        
        GetComponent<CapsuleCollider>().enabled = false;
        can = 9;
        anim.SetBool("Die", true);

        MMIcon.HideItem();
    }
    public void hityoket()
    {
        anim.SetBool("Hit", false);
    }
    public void olyoket()
    {
        // Invoke finds sil by its name as a string, so renaming sil silently stops the object from
        // being destroyed.
        Invoke("sil", 3);
    }
    public void sil()
    {
        Destroy(gameObject);
    }
}

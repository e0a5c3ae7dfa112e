/*
 * adam starts hidden with adamkontrol false. kesicipasif clears AktifKesici and shows adam only
 * when adamkontrol is true. adamkapatmakontrol hides adam only while adamkontrol is false.
 */
using UnityEngine;

public class kesicikontrol : MonoBehaviour {
	private Animator anim;
    public GameObject adam;
    public bool adamkontrol;
    // Use this for initialization
    void Start () {
        adamkontrol = false;
        adam.SetActive(false);
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

		public void kesiciaktif() {
			anim.SetBool("AktifKesici", true);
		}

		public void kesicipasif ()
		{
			anim.SetBool("AktifKesici", false);
        if (adamkontrol == true)
        {
            adam.SetActive(true);
        }
        else
        {
            adam.SetActive(false);
        }

    }

    public void adamkapatmakontrol()
    {
        if (adamkontrol == false)
        {
            adam.SetActive(false);
        }
    }

}

/*
 * aktifac sets the Animator's Aktif bool and plays impact at full volume, and aktifkapat clears it
 * silently. Both need the components that Start fetches.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class butoneffectkapat : MonoBehaviour {

    private Animator anim;
    public AudioClip impact;
    AudioSource audio;
    // Use this for initialization
    void Start () {
        audio = GetComponent<AudioSource>();
        anim = GetComponent<Animator>();
    }
	
	public void aktifkapat () {
        anim.SetBool("Aktif", false);
    }

    public void aktifac()
    {
        anim.SetBool("Aktif", true);
        audio.PlayOneShot(impact, 1F);
    }
}

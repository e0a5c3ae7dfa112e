/*
 * Sets the static flag dur while an object tagged Secim, Player or PlayerCar stays in this
 * trigger, and clears it when such an object leaves. Entering also plays impact at 0.7 volume.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class arabadurdurma : MonoBehaviour {
   
    /// <summary>
    /// The flag is static, so all instances share it: the latest stay or exit decides its value,
    /// and each instance's Start resets it.
    /// </summary>
    public static bool dur;

    public AudioClip impact;
    AudioSource audio;
    // Use this for initialization
    void Start () {
        dur = false;
        audio = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
       

    }
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Secim" || other.gameObject.tag == "Player" || other.gameObject.tag == "PlayerCar")
        {
            audio.PlayOneShot(impact, 0.7F);
        }
    }

    void OnTriggerStay(Collider other)
    {
        
        if (other.gameObject.tag == "Secim" || other.gameObject.tag == "Player" || other.gameObject.tag == "PlayerCar")
        {
            dur = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Secim" || other.gameObject.tag == "Player" || other.gameObject.tag == "PlayerCar")
        {
            dur = false;
        }
    }
}

using UnityEngine;

public class animatoespeedkontrol : MonoBehaviour {
    private Animator anim;
    public float animatorspeed;
	// Use this for initialization
	void Start () {
        
        anim = GetComponent<Animator>();
        // Zero is treated as unset and becomes normal speed, while negative values pass through
        // unchanged.
        if(animatorspeed == 0)
        {
            animatorspeed = 1;
        }
        // Applied once, so later changes to animatorspeed have no effect.
        anim.speed = animatorspeed;
    }
	
	// Update is called once per frame
	void Update () {
	}
}

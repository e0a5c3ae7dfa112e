/*
 * At start, reads the saved SkinKac choice and copies the matching skin material's texture onto
 * the second material slot of this object's renderer.
 */
using UnityEngine;

public class CarChange : MonoBehaviour 
{
	Renderer car;
	public Material skin1;
	public Material skin2;
	public Material skin3;
	public Material skin4;
	public Material skin5;
	public Material skin6;
	public Material skin7;
	public int skinkac;



	void Start ()
	{
		skinkac = PlayerPrefs.GetInt ("SkinKac");
		Debug.Log ("SKIN "+skin6.mainTexture);
		car = GetComponent<Renderer> ();
		// Values 1 to 7 pick skin1 to skin7. 0, which is what GetInt returns when nothing is
		// saved, also picks skin1. Any other value leaves the texture unchanged.
		if (skinkac == 1) {
			car.materials [1].mainTexture = skin1.mainTexture;
		}
		if (skinkac == 2) {
			car.materials [1].mainTexture = skin2.mainTexture;
		}
		if (skinkac == 3) {
			car.materials [1].mainTexture = skin3.mainTexture;
		}
		if (skinkac == 4) {
			car.materials [1].mainTexture = skin4.mainTexture;
		}
		if (skinkac == 5) {
			car.materials [1].mainTexture = skin5.mainTexture;
		}
		if (skinkac == 6) {
			car.materials [1].mainTexture = skin6.mainTexture;
		}
		if (skinkac == 7) {
			car.materials [1].mainTexture = skin7.mainTexture;
		}
		if (skinkac == 0) {
			car.materials [1].mainTexture = skin1.mainTexture;
		}
	}
	

	void Update ()
	{
	
	}
}

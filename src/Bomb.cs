/*
 * While the Player stays inside this trigger, a fill bar grows. When it is full, it sets
 * Bolum3.bomb and destroys this object. Leaving the trigger resets progress to zero.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bomb : MonoBehaviour 
{
	public Image fill;
	public bl_MiniMapItem MMIcon;
	public GameObject imhatexti;

	void Start ()
	{
		imhatexti.SetActive (false);
		fill.fillAmount = 0;
	}
	

	void Update ()
	{

	}
	private void OnTriggerStay (Collider other)
	{
		if (other.GetComponent<Collider> ().tag == "Player") {
			imhatexti.SetActive (true);
			// Adding a tenth of the frame time takes about 10 seconds of staying to fill.
			// fillAmount is clamped at 1, which lets the equality test match.
			fill.fillAmount += Time.deltaTime / 10;
			if (fill.fillAmount == 1) {
				imhatexti.SetActive (false);
				Bolum3.bomb = true;
				fill.fillAmount = 0;
				Destroy (this.gameObject);
			}
		}
	}
	private void OnTriggerExit (Collider other)
	{
		if (other.GetComponent<Collider> ().tag == "Player") {
			imhatexti.SetActive (false);
			fill.fillAmount = 0;
		}
	}
}

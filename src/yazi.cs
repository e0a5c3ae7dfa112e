using UnityEngine;

public class yazi : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	yaziac();
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// yaziac and yazikapat schedule each other, so the text blinks every 0.5 s.
	/// </summary>
	public void yaziac(){
		GetComponent<UnityEngine.UI.Text>().enabled = true;	
		Invoke("yazikapat",0.5f);
		}


	public void yazikapat(){

	GetComponent<UnityEngine.UI.Text>().enabled = false;	
	Invoke("yaziac",0.5f);
	}
}

using UnityEngine;

public class unityreklam : MonoBehaviour {

	
	void Start () {
		
		
		 // The ad shows only if one is ready at scene start, and this never tries again.
		 if(UnityEngine.Advertisements.Advertisement.IsReady())
       {
           
              UnityEngine.Advertisements.Advertisement.Show();
       }
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}

using UnityEngine;

public class DestroyRagdoll : MonoBehaviour 
{

	// Use this for initialization
	void Start ()
	{
		// Bodies are removed ten seconds after they spawn.
		Invoke ("dest",10);
		transform.Translate (0,4*Time.deltaTime,0);
		// The integer overload of Random.Range excludes its maximum, so the tilt runs from -10 to
		// 9 degrees.
		transform.Rotate (Random.Range(-10,10),4*Time.deltaTime,Random.Range(-10,10));
	}

	// Update is called once per frame
	void Update ()
	{

	
	}
	public void dest()
	{
		Destroy (this.gameObject);
	}
}

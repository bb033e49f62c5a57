using UnityEngine;

public class arrowLookAt : MonoBehaviour {
	
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		// This looks up the target by name every frame. A missing "arrowLookPosition" object
		// throws a NullReferenceException.
		transform.LookAt(GameObject.Find ("arrowLookPosition").transform);
	}
}

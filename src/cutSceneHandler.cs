using UnityEngine;

public class cutSceneHandler : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// Follow starts 2 seconds after the scene starts, after the intro.
		Invoke("enableFollow", 2f);
	}
	
	void enableFollow()
	{
		// Requires a "Player"-tagged object with playerBIKEControl, and a BIKECamera component on
		// this object.
		GameObject.FindWithTag ("Player").GetComponent<playerBIKEControl> ().carSpeed = 6f;
		gameObject.GetComponent<BIKECamera> ().enabled = true;

	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}

using UnityEngine;

public class collisionenter : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A player entering sets score.doublescore. Nothing here clears it.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") 
		{
			score.doublescore=true;
			Debug.Log("adsfadsf");
		}
	}
}

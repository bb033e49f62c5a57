/*
 * Replaces this object with a copy at its start position 5 s after the player hits it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadObject : MonoBehaviour {

	Vector3 pos;
	GameObject obj;
	
	// Use this for initialization
	void Start () {
		pos = transform.position;
		obj = this.gameObject;
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.transform.tag == "Player")
		{
			Debug.Log("collider");
			StartCoroutine(waittoLoad());
		}
	}

	IEnumerator waittoLoad()
	{
		yield return new WaitForSeconds(5);
		// Destroy takes effect at the end of the frame, so the next line can still clone this
		// object.
		Destroy(this.gameObject);
		Instantiate(obj,pos, Quaternion.identity);
	}
}

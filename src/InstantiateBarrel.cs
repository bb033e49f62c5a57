/*
 * Respawns this object. The first player contact makes an inactive copy at the start position; 7 s
 * later the copy turns on and this object is destroyed.
 */
using UnityEngine;
using System.Collections;

public class InstantiateBarrel : MonoBehaviour {
	 
	private GameObject obj;
	private Vector3 pos;
	public bool isDestroy;

	private bool objectcreated = true;

	void Awake()
	{
		objectcreated = true;
		
	}
	// Use this for initialization
	void Start () {
		obj = this.gameObject;
		pos = transform.position;
	}
	
	void OnTriggerEnter(Collider col)
	{

		if(col.transform.tag == "Player" && objectcreated)
		{

			StartCoroutine(waittoLoad());
			// Cleared so contacts during the wait make no second copy.
			objectcreated = false;

		}
	}

	IEnumerator waittoLoad()
	{
		
		GameObject clone = Instantiate(obj,pos, Quaternion.identity);
		clone.SetActive(false);
		yield return new WaitForSeconds(7);
		clone.SetActive(true);
		Destroy(this.gameObject);

	}
}

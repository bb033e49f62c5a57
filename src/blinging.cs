/*
 * Every frame queues a hide in 0.5 s, and each hide queues a reshow 0.5 s later.
 */
using UnityEngine;

public class blinging : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void BlingingA () {
		this.gameObject.SetActive (false);
		Invoke("BlingingB",0.5f);
	}
	void BlingingB(){
		this.gameObject.SetActive (true);
	}
	void Update () {
		Invoke ("BlingingA", 0.5f);
	}
}

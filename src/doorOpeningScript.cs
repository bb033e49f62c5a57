/*
 * Plays the door animation forward when an object tagged servivor or Player enters this trigger,
 * and backward when it leaves. On the trigger named mcCube, a servivor that leaves is retagged
 * served. The script then either hands over to findEnemy.next through isNext and disableGoat, or
 * sets mission complete when next is null.
 */
using UnityEngine;
using System.Collections;

public class doorOpeningScript : MonoBehaviour {

	public GameObject door;
	public static bool isNext;

	// Use this for initialization
	void Start () {
		isNext = false;
	}

	 IEnumerator disableGoat()
	{
		// Clearing the flag first stops Update from starting another copy of this coroutine on the
		// next frame.
		isNext = false;
		Debug.Log ("dis");
		yield return new WaitForSeconds(1f);
		GameObject.FindGameObjectWithTag("goat").SetActive(false);
		yield return new WaitForSeconds(1f);

		findEnemy.next.SetActive (true);
		door.GetComponent<Animator>().enabled=false;
	}
	
	// Update is called once per frame
	void Update () {

		if (isNext) {
						StartCoroutine ("disableGoat");
				}
	}

	//________________________BoxTriggerMesage________________________________
	void OnTriggerEnter(Collider col)
	{
		if(col.transform.tag == "servivor" || col.transform.tag == "Player")
		{
			doorOpen();

		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.transform.tag == "servivor" || col.transform.tag == "Player")
		{

			doorClose(col);

		}
	}
	//________________________BoxTrigger (end)________________________________
	void doorOpen()
	{
		door.GetComponent<Animator>().enabled=true;
		door.GetComponent<Animator>().speed =1;

	}

	void doorClose(Collider col)
	{
		Debug.Log ("door close " + col.transform.tag);
		door.GetComponent<Animator>().speed = -1;
		if (this.transform.name == "mcCube" && col.transform.tag == "servivor") {
				// After retagging, this object no longer matches the tag checks, so it counts only
				// once.
				col.transform.tag = "served";
		
				Debug.Log ("servivor " + findEnemy.next);
				if (findEnemy.next != null) {
						isNext = true;
			
				} else {
						Debug.Log ("mission complete");
			
						GuiController.missionComplete = true;
				}
			
		}
	}
}

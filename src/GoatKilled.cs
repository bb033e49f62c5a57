/*
 * Kills the goat when the player touches its trigger while playing Attack Jump. The goat's audio
 * is enabled and it plays death, the player plays Eating, and the mission is flagged complete.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GoatKilled : MonoBehaviour {

	public GameObject player;
	float distance;
	
	void OnTriggerEnter(Collider col)
	{
		Debug.Log("goat collider with "+col.transform.name);
			
	}

	void OnTriggerStay(Collider c) {
        // Checked on every physics step of the overlap, so the clip only has to be playing on one
        // of them.
        if (c.transform.tag == "Player"  && c.transform.GetComponent<Animation>().IsPlaying("Attack Jump")) {
			 Debug.Log("wolf attack.....");
			 transform.GetComponent<AudioSource>().enabled = true;//sound
			 transform.GetComponent<Animation>().Play("death");
			 c.transform.GetComponent<Animation>().Play("Eating");
			 GuiController.missionComplete = true;
        }
	}

	void Start () {
	
		if(!player)
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
		distance = (player.transform.position-transform.position).magnitude;
		
	}
}

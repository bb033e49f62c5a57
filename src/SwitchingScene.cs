/*
 * Turns the light on shortly after GuiController.findkutta is set, and clears that flag. A player
 * entering this trigger is moved to secondPosition, omega is tagged Enemy, the light goes off and
 * the trigger deactivates itself.
 */
using UnityEngine;

public class SwitchingScene : MonoBehaviour {

	public GameObject secondPosition;
	public GameObject direcctionLight;
	public GameObject omega;


	// Use this for initialization
	void Start () {
		direcctionLight.SetActive (false);
	}

	void OnTriggerEnter(Collider collider)
	{

		Debug.Log ("Collider = " + collider.tag);
		if (collider.transform.tag == "Player")
		{
			collider.transform.position = secondPosition.transform.position;
			omega.transform.tag="Enemy";
			direcctionLight.SetActive(false);
			this.gameObject.SetActive(false);
		}

		
	}
	void lightOn()
	{
		direcctionLight.SetActive (true);
		Debug.Log ("light on ho gai");
		GuiController.findkutta = false;
	}

	void Update()
	{
		if (GuiController.findkutta) {
						Invoke ("lightOn", 0.1f);
				} 
	}
}

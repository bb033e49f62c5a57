/*
 * Hands the player over to a scripted walk once they enter this boundary trigger. OnTriggerEnter
 * stops the wolf. Each later frame, Update steers the player toward the wolf while it is under 20
 * units away. Below 5 units, Update walks both toward destinationHeart. Within 5 units of the
 * heart, both idle, this script is disabled on every "boundry" object and
 * GuiController.missionComplete is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class FedInFedOut : MonoBehaviour {

	private GameObject wolfOmega;
	public GameObject fedInOut;
	public GameObject jumpbutton;
	public GameObject joystick;
	public GameObject destinationHeart;
	public int a;
	public GameObject player;
	/// <summary>
	/// Set only by the first Player entry into the trigger; every steering branch of Update waits
	/// for it.
	/// </summary>
	public bool isWolfEnter;
	/// <summary>
	/// Set when the wolf comes within 5 units and never cleared here; once true, ControlDisable is
	/// no longer scheduled.
	/// </summary>
	public bool isControlDisable;
	
	void Start () {
		if(!player)
		player = GameObject.Find("Player");
		isWolfEnter = false;
		if(!wolfOmega)
		wolfOmega = GameObject.Find("WolfOmega");
	}

	/// <summary>
	/// Runs each frame while the player is within 20 units, control is still enabled and the game
	/// is neither over nor complete. A Slerp
	/// factor of 3*deltaTime turns about 5% of the way per frame at 60 fps.
	/// </summary>
	void ControlDisable()
	{
	joystick.SetActive(false);
	jumpbutton.SetActive(false);
	fedInOut.SetActive(true);
	player.transform.GetComponent<Animation>().Play("Walk");
			Vector3 dir = wolfOmega.transform.position - player.transform.position;
            player.transform.rotation = Quaternion.Slerp(player.transform.rotation, Quaternion.LookRotation(dir), 3 * Time.deltaTime);
            // At 3 units per second, one 60 fps frame moves about 0.05 units along the current
            // heading, so the turn and the walk combine into a curve.
            player.transform.position += player.transform.forward * 3 * Time.deltaTime;// walk in forward direction
	}
	
	void movingTowardHreat()
	{
		Debug.Log("A raaha hy");
		player.transform.GetComponent<Animation>().Play("Walk");
		wolfOmega.transform.GetComponent<Animation>().Play("Walk");
		destinationHeart.SetActive(true);
			Vector3 dir = destinationHeart.transform.position - player.transform.position;
            player.transform.rotation = Quaternion.Slerp(player.transform.rotation, Quaternion.LookRotation(dir), 3 * Time.deltaTime);
            
			player.transform.position += player.transform.forward * 3 * Time.deltaTime;// walk in forward direction
			//wolf towards heart
			Vector3 dir1 = destinationHeart.transform.position - wolfOmega.transform.position;
            wolfOmega.transform.rotation = Quaternion.Slerp(wolfOmega.transform.rotation, Quaternion.LookRotation(dir1), 3 * Time.deltaTime);
            wolfOmega.transform.position += wolfOmega.transform.forward * 3 * Time.deltaTime;// walk in forward direction
	}
	// Update is called once per frame
	void Update ()
	{

		if(GuiController.missionComplete || GuiController.gameOver)
		{
			fedInOut.SetActive(false);
		}
		else if(isWolfEnter)
		{
			float distanceBetweenPlayerAndWolf = (wolfOmega.transform.position - player.transform.position).magnitude;
			Debug.Log("distance "+distanceBetweenPlayerAndWolf);
			// The > 0 test skips a frame where both positions coincide and the direction would be
			// zero.
			if(distanceBetweenPlayerAndWolf >0 && distanceBetweenPlayerAndWolf < 20)
			{
						if(!isControlDisable)
						Invoke("ControlDisable",0f);
						if(distanceBetweenPlayerAndWolf <= 5)
						{
							 // Measured before movingTowardHreat moves the player, so the heart
							 // test uses the position from before this frame's step.
							 float distanceBetweenPlayerAndHeart = (destinationHeart.transform.position - player.transform.position).magnitude;
							 isControlDisable = true;
							 CancelInvoke("ControlDisable");
							 wolfOmega.GetComponent<Rigidbody>().isKinematic = false;
							 movingTowardHreat();
							 if(distanceBetweenPlayerAndHeart <= 5)
							 {
								 player.transform.GetComponent<Animation>().Play("Idled");
								 wolfOmega.transform.GetComponent<Animation>().Play("Idled");
								 fedInOut.SetActive(false);
								 // Every tagged boundary is disabled, not only this one, so no
								 // other FedInFedOut keeps steering after completion.
								 GameObject[] fedButtons = GameObject.FindGameObjectsWithTag("boundry");
								for(int i=0; i<fedButtons.Length;++i)
								{
								fedButtons[i].GetComponent<FedInFedOut>().enabled = false;
								}
								
								GuiController.missionComplete = true;
							 }
						}
				
			}
		}
		
	}
		void OnTriggerEnter(Collider collider) {  
		 if(collider.transform.tag == "Player" && !isWolfEnter)
		  {

			Debug.Log("boundry collider");
			 if(!isWolfEnter)
			{
				Debug.Log("wolfenter");
				wolfOmega.transform.GetComponent<Animation>().Play("Rest");
				wolfOmega.GetComponent<omegaWalking>().enabled = false;
				isWolfEnter = true;
			}
		  }
		  

		   }
}

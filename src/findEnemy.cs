/*
 * Moves this animal along with the player. Within 7 units it copies the player's heading and walks
 * forward while attack.isAttack is set and forwardRaycast.isStop is not. Beyond 7 units it stops,
 * eats and clears attack.isAttack. On level 0 with GamePlayPanel present, it shows two tutorial
 * messages that pause the game until a mouse click. Start publishes nextAnimal through the static
 * next, which the door script reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class findEnemy : MonoBehaviour
{
	private Vector3 relativePoint;
	public GameObject player;

	public GameObject nextAnimal;

	public static GameObject next;

	public GameObject arrow;
	public static bool isRight;
	public static bool isLeft;
	public static bool isBox;
	//----Dialog Text--------------
	private string currentWord = string.Empty;
	public float letterPause = 0.1f;
	public GameObject msgObject;
	public Text msg;
	private bool isMsg;
	private bool isMsg1;
	private bool isMsg2;

	public int layerMask = 256;
	private float dis;
	private int count;
	// Use this for initialization
	void Start () 
		{
			isMsg = true;
		if (nextAnimal) {
						next = nextAnimal;
				} else {
						next = null;
				}

				if (!player) {
						player = GameObject.FindGameObjectWithTag ("Player");
				}
		}


	void showMsg()
	{
		// A time scale of 0 freezes all deltaTime-based movement until a click restores 1.
		Time.timeScale = 0f;
		msgObject.SetActive (true);
	}
				
	void moveRay()
	{
		RaycastHit hit;
		if (Physics.Raycast (this.transform.position, Vector3.forward, out hit, 10f, layerMask) && hit.collider.gameObject.tag == "Player")
			{
		}
	}
	// Update is called once per frame
	void Update () 
		{
		if (PlayerPrefs.GetInt ("SelectLevel") == 0 && GameObject.Find("GamePlayPanel")) {
						if (isMsg) {
								isMsg1 = true;
								msg.text = "Find the animal using map and bring it home. White dot represent home and red dot represent animal.";
								showMsg ();
				
						}
			
						// Both messages share this handler, so any click during the tutorial
						// dismisses whichever message is shown.
						if (Input.GetMouseButtonDown (0)) {
								Time.timeScale = 1;
								msgObject.SetActive (false);
								isMsg = false;
						}
				}
		dis = (this.transform.position-player.transform.position).magnitude;
		if (dis >= 0 && dis <= 7) {
			if (PlayerPrefs.GetInt ("SelectLevel") == 0 && GameObject.Find("GamePlayPanel") && isMsg1) {
				isMsg1=false;
				msg.text = "Press bark button then goat walk forward and rotate dog to change goat direction";
				showMsg();
			
		}
			Vector3 playerRotation = player.transform.rotation.eulerAngles;
			// Keeping only the yaw stops the animal from tilting with the player.
			playerRotation.z = 0;
			playerRotation.x = 0;
			if(attack.isAttack && !forwardRaycast.isStop)
			{
				arrow.SetActive(true);
				this.transform.rotation = Quaternion.Euler(playerRotation);
				
				this.transform.position += this.transform.forward * 3f * Time.deltaTime;
				this.transform.GetComponent<Animation>().Play("walk");
			}
		}
		else 
		{
			attack.isAttack = false;
			this.transform.GetComponent<Animation>().Play("idleEat");
		}
		if (forwardRaycast.isStop)
		{
			Debug.Log("rotating");
			// Turns 50 degrees per frame, not per second, while isStop stays set.
			this.transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y+50, transform.eulerAngles.z);
		}
	}
	

	 

	
	
}

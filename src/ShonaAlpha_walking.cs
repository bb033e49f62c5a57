/*
 * Walks this object through four waypoints in order, then idles and waits for the player to come
 * close and attack, which sets GuiController.missionComplete. A repeating invoke looks for a
 * Player-tagged object every 0.1 s until one exists. After that, while GuiController.findkutta is
 * set, each frame remeasures dis, which drives the follow warning, game over and the attack
 * prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShonaAlpha_walking : MonoBehaviour {
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;	
	public GameObject target4;
	public GameObject textMsg;

	/// <summary>
	/// Waypoint state: 1 to 4 head for target1 to target4, and 5 means the last waypoint is
	/// reached.
	/// </summary>
	private int number;
	private float distance;
	public GameObject player;
	/// <summary>
	/// Player distance; it starts at 2 and keeps its last value whenever it is not remeasured.
	/// </summary>
	private float dis;

	private void playRepeat()
	{
		if(!player)
		{
			player = GameObject.FindGameObjectWithTag("Player");
		}
		else
		{
			CancelInvoke("playRepeat");
		}
	}
	// Use this for initialization
	void Start () {
		InvokeRepeating("playRepeat", 0f , 0.1f);
		number = 1;
		distance = 0.0f;
		textMsg.SetActive(false);
		dis = 2f;
	}
	
	// Update is called once per frame
	void Update () {
		if(GuiController.findkutta && player){
		dis = (GameObject.FindGameObjectWithTag("Player").transform.position - this.gameObject.transform.position).magnitude;
		}

		// Separate ifs let the next leg start in the same frame a waypoint is reached.
		if (number == 1)
		{
			distance = (target1.transform.position - this.transform.position).magnitude;

			if (distance >= 2.0f) {
				Vector3 direction = target1.transform.position - this.transform.position;
				// Turns by a 3 × deltaTime slerp fraction toward the target, then steps along the
				// current facing, so the path curves; at 60 fps both come to about 0.05.
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 3f * Time.deltaTime);
				transform.position += transform.forward * 3f * Time.deltaTime;
			}
			else
			{
				number = 2;
			}
		}

		if (number == 2)
		{
			distance = (target2.transform.position - this.transform.position).magnitude;
			
			if (distance >= 2.0f) {
				Vector3 direction = target2.transform.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 3f * Time.deltaTime);
				transform.position += transform.forward * 3f * Time.deltaTime;
			}
			else
			{
				number = 3;
			}
		}

		if (number == 3) {
			distance = (target3.transform.position - this.transform.position).magnitude;

			if (distance >= 2f) {
				Vector3 direction = target3.transform.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 3f * Time.deltaTime);
				transform.position += transform.forward * 3f * Time.deltaTime;

			} else {
				number = 4;			
			}
		}

		if (number == 4) {
			distance = (target4.transform.position - this.transform.position).magnitude;
			
			if (distance >= 2.0f) {
				Vector3 direction = target4.transform.position - this.transform.position;
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 3f * Time.deltaTime);
				transform.position += transform.forward * 3f * Time.deltaTime;
			}
			else
			{
				number = 5;
			}
		}

		//.....Idled Animation................
		if (number == 5) {
			this.transform.GetComponent<Animation> ().Play ("Idled");
			if (dis < 5f) {
				textMsg.SetActive (true);
				textMsg.GetComponent<Text> ().text="Press attack button";
				if(attack.isAttack)
				{
					GuiController.missionComplete = true;
				}

			}
		}

		// From 34 to 35 nothing changes here; past 35 the game ends.
		if(dis >20 && dis<34f){
			textMsg.SetActive (true);
			textMsg.GetComponent<Text> ().text="You must follow the Alpha...";
		}
		if (dis > 35) {
			GuiController.gameOver = true;
		} 

		// The message hides only between 10 and 15 units.
		if (dis < 15f && dis > 10f) {
			textMsg.SetActive (false);
		}
	}
}

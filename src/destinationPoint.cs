/*
 * Keeps this object on the terrain surface. Once the player comes within 15 units, it turns off
 * its EnemyAI and NavMeshAgent and runs to destination, and the game ends when it arrives.
 */
using UnityEngine;
using UnityEngine.AI;

public class destinationPoint : MonoBehaviour 
{
	public GameObject destination;
	private int number;
	NavMeshAgent agent;
	private float distance;
	private float dis;
	public float speed;
	
	void OnTriggerEnter(Collider col)
	{
		Debug.Log ("stop runing  " + col.name);
	}
	
	void Start () 
	{
		agent = this.GetComponent<NavMeshAgent> ();
		if (GameObject.Find ("WolfPlayer")) 
		{
			GameObject.Find("WolfPlayer").transform.localScale=new Vector3(1f,1f,1f);
		}
	

		// Starting far away keeps the run from beginning before the player distance is first
		// measured.
		dis = 999f;
	}

	void Update () 
	{
		Vector3 position = this.transform.position;

		this.transform.position = new Vector3 (position.x, Terrain.activeTerrain.SampleHeight (position), position.z);

		// Distance is measured only while GuiController.findkutta is set; otherwise dis keeps its
		// last value, so a run that has begun continues.
		if (GameObject.FindGameObjectWithTag ("Player") && GuiController.findkutta) {
						dis = (GameObject.FindGameObjectWithTag ("Player").transform.position - this.gameObject.transform.position).magnitude;
				}
		if (dis < 15f) {
						this.gameObject.GetComponent<EnemyAI> ().enabled = false;
						this.gameObject.GetComponent<NavMeshAgent> ().enabled = false;

						distance = (destination.transform.position - this.transform.position).magnitude;
						if (distance >= 2f) {
								Vector3 direction = destination.transform.position - this.transform.position;
								// Turns by a 3 × deltaTime slerp fraction and steps forward at
								// speed, so the run curves toward destination.
								transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), 3f * Time.deltaTime);
								transform.position += transform.forward * speed * Time.deltaTime;
				this.gameObject.transform.GetComponent<Animation>().Play("run");
						} else {
				GuiController.gameOver=true;
				
			}
		}
	}



}

using UnityEngine;

/// <summary>
/// On the enemy, off until SniffingDetection turns it on: turns toward the Player and runs at speed.
/// destinationPoint turns it off when the dog comes near.
/// </summary>
public class EnemyAI : MonoBehaviour {

	public float speed = 5f;

	void Update () {
		Vector3 direction = GameObject.FindGameObjectWithTag("Player").transform.position - transform.position;
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 3f * Time.deltaTime);
		transform.position += transform.forward * speed * Time.deltaTime;
		GetComponent<Animation>().Play("run");
	}
}

/*
 * Walks this object back and forth between target1 and target2, turning at rotationSpeed and
 * moving at moveSpeed. It switches targets once within 1 unit and keeps the Animator's IDleWalk
 * flag on.
 */
using UnityEngine;

public class Walking_People : MonoBehaviour {
	private float number;
	public Transform target1;
	public Transform target2;
	public Animator anim;
	public float rotationSpeed=10f;
	public float moveSpeed=2f;
	
	// Use this for initialization
	void Start () {
	number = 1;
		if (this.gameObject.name.Contains ("Human")) {
			 // Only objects whose name contains Human fetch their own Animator here; others need
			 // anim assigned in the inspector, because Update uses it every frame.
			 anim=GetComponent<Animator>();
			anim.SetBool ("IDleWalk",true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("IDleWalk", true);
		// The else-if means at most one leg is processed per frame.
		if (number == 1) {
			float distance = (target1.position - transform.position).magnitude;
			if (distance > 1f) {
				Vector3 direction = target1.position - transform.position;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), 
				                                        rotationSpeed * Time.deltaTime);
				transform.position += transform.forward * moveSpeed * Time.deltaTime;
			}
			if (distance < 1f) {
				number = 2f;
			}
		} 
		else if (number == 2) {
			float distance = (target2.position - transform.position).magnitude;
			if (distance > 1f) {
				Vector3 direction = target2.position - transform.position;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), 
				                                       rotationSpeed * Time.deltaTime);
				transform.position += transform.forward * moveSpeed * Time.deltaTime;
			}
			if (distance < 1f) {
				number = 1f;
			}
		}
	}
}

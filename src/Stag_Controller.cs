/*
 * Walks this transform through a loop of waypoints on the ground plane: starttarget, then target2,
 * target3, target4, back to starttarget and on to target2 again, forever. Each leg plays walk,
 * turns toward the target with the vertical offset removed and moves forward at moveSpeed until
 * within 3 units, then advances number.
 */
using UnityEngine;

public class Stag_Controller : MonoBehaviour {
	public float moveSpeed = 3;
	private float rotationSpeed = 3;
	public Transform starttarget;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform myTransform;
	private float distance;
	/// <summary>
	/// Leg state: 0 before the first arrival, 1 to 3 for target2 to target4, and 4 for the return
	/// to starttarget; it is stored as a float and compared with whole numbers.
	/// </summary>
	private float number;
	/// <summary>
	/// Only the opening leg uses this; once it is cleared, starttarget is reached again only
	/// through state 4.
	/// </summary>
	private bool starttar=true;
  
	void Update(){
		if (starttar) {
			distance = (starttarget.position- myTransform.position).magnitude;
				if (distance > 3f) {
					myTransform.GetComponent<Animation> ().Play ("walk");
					Vector3 target = starttarget.position - myTransform.position;
					// Zeroing y keeps the rotation level, so the stag never pitches toward a
					// higher or lower target.
					target.y = 0;
					myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target), 
				                                     rotationSpeed * Time.deltaTime);
					myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
				}
			if (distance < 3f) {
				starttar = false;
				number = 1;
			}
		}
		// Separate ifs let the next leg start in the frame a waypoint is reached.
		if (number == 1) {
			distance = (target2.position - myTransform.position).magnitude;
			if (distance > 3f) {
				myTransform.GetComponent<Animation> ().Play ("walk");
				Vector3 target = target2.position - myTransform.position;
				target.y = 0;
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target), 
				                                     rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			}
			if (distance < 3f) {
				number = 2f;
			}
		}

		if (number == 2) {
			distance = (target3.position - myTransform.position).magnitude;
			if (distance > 3f) {
				myTransform.GetComponent<Animation> ().Play ("walk");
				Vector3 target = target3.position - myTransform.position;
				target.y = 0;
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target), 
				                                     rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			}
			if (distance < 3f) {
				number = 3f;
			}
		}

		if (number == 3) {
			distance = (target4.position - myTransform.position).magnitude;
			if (distance > 3f) {
				myTransform.GetComponent<Animation> ().Play ("walk");
				Vector3 target = target4.position - myTransform.position;
				target.y = 0;
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target), 
				                                     rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			}
			if (distance < 3f) {
				number = 4f;
			}
		}
		if (number == 4) {
			distance = (starttarget.position- myTransform.position).magnitude;
			if (distance > 3f) {
				myTransform.GetComponent<Animation> ().Play ("walk");
				Vector3 target = starttarget.position - myTransform.position;
				target.y = 0;
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target), 
				                                     rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			}
			if (distance < 3f) {
				// Returns to 1 rather than rerunning the opening leg, so the loop is starttarget,
				// target2, target3, target4.
				number = 1;
			}
		}
	}
}

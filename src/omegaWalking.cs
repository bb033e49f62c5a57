using UnityEngine;

/// <summary>
/// On WolfOmega: walks between target1 and target2, turning back within 1 unit of each, until
/// FedInFedOut turns it off.
/// </summary>
public class omegaWalking : MonoBehaviour {

	public Transform target1;
	public Transform target2;
	public float rotationSpeed = 3f;
	public float moveSpeed = 2f;
	Transform target;

	void Update () {
		if(!target || (target.position - transform.position).magnitude < 1f)
		{
			target = target == target1 ? target2 : target1;
		}
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), rotationSpeed * Time.deltaTime);
		transform.position += transform.forward * moveSpeed * Time.deltaTime;
		GetComponent<Animation>().Play("Walk");
	}
}

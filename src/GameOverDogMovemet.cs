/*
 * Drives a dog after the mission is complete. Start polls for the followPoint-tagged object once
 * per second. Once GuiController.missionComplete is set, Update detaches that object from its
 * parent, and waitToMoveDog raises waitToMove after 1 s so the idle clip plays.
 * DogMoveAfterGameOver walks between target1 and target2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOverDogMovemet : MonoBehaviour {

	private GameObject target;
	public Transform target1;
	public Transform target2;
	private GameObject playerTarget;
	RaycastHit hit;
	public bool waitToMove;
	float rotationSpeed = 3.0f;
	float moveSpeed = 2.0f;
	/// <summary>
	/// Switch for DogMoveAfterGameOver: 1 heads for target1, 2 for target2; only these two values
	/// are assigned.
	/// </summary>
	float number = 1;

	// Use this for initialization
	void Start () {
		InvokeRepeating("findTarget",0.0f,1.0f);
	}
	
	// Update is called once per frame
	void Update () {

		if(GuiController.missionComplete)
		{
			// Detaches whichever followPoint object findTarget found most recently.
			target.transform.parent = null;
			if(waitToMove)
			{
			
			 transform.gameObject.GetComponent<Animation>().Play("Idled");
			}
			StartCoroutine(waitToMoveDog());
		}
	
	}

void findTarget()
{
	target = GameObject.FindWithTag("followPoint");
}

void DogMoveAfterGameOver()
{
	
		if(number == 1)
		{
		float distance = (target1.transform.position - transform.position).magnitude;
		
		
			// A distance of exactly 1 passes neither test, so the dog neither moves nor switches
			// targets that frame.
			if(distance > 1)
			{
		transform.gameObject.GetComponent<Animation>().Play("walk");
            Vector3 direction = target1.transform.position - transform.position;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
            
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
			}
			if(distance < 1)
			{
				number = 2;
			}
		}
		else if(number == 2)
		{
		float distance = (target2.transform.position - transform.position).magnitude;
		
		
			if(distance > 1)
			{
		transform.gameObject.GetComponent<Animation>().Play("walk");
            Vector3 direction = target2.transform.position - transform.position;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
            
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
			}
			
			if(distance < 1)
			{
				number = 1;
			}
		}

}

IEnumerator waitToMoveDog()
{
	yield return new WaitForSeconds(1);
	waitToMove = true;
}


}

/*
 * Points an arrow at the servivor-tagged object. It searches again every 0.1 s and eases the turn
 * by 3 × deltaTime each frame.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PlayerArrowLookAt : MonoBehaviour {

	public Transform target;

	int indexes;
	float rotationSpeed = 3.0f;

	// Use this for initialization
	void Start () {
		
		InvokeRepeating("FindServivor",0.0f,0.1f);
		
		
	}

	void FindServivor()
	{
		try
		{
			// With no such object the find returns null and .transform throws; the catch logs it,
			// and target keeps its last value.
			target = GameObject.FindGameObjectWithTag("servivor").transform;
		}
		catch(System.Exception ex)
		{
		
			Debug.Log(ex.Message);
		}
	
	
	}
	void Update () {

		if(target != null)
		{
			TurnToTarget();

		}
		
	
	
	}


	void TurnToTarget()
	{
		{
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), rotationSpeed * Time.deltaTime);
		}
	}
}

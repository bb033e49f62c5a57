using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Puts the object back in its starting pose 5 s after it touches the player or any Box to Box9
/// tag.
/// </summary>
public class ResetPosition_Script : MonoBehaviour {

	private Vector3 initialPos;
	private Quaternion originalRotation;
	
	// Use this for initialization
	void Start () {
	initialPos = transform.position;
	originalRotation = transform.rotation;
	
	Debug.Log("Initial Position :"+initialPos);
	Debug.Log("Initial Rotation :"+originalRotation);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision collide)
	{
		if(collide.gameObject.tag == "Player")
		{
			Debug.Log("collied");
			Reset();
			
		}

		if(collide.gameObject.tag == "Box")
		{
			Reset();
		}
		else if(collide.gameObject.tag == "Box2")
		{
			Reset();
		}
		else if(collide.gameObject.tag == "Box3")
		{
			Reset();
		}
		else if(collide.gameObject.tag == "Box4")
		{
			Reset();
		}
		else if(collide.gameObject.tag == "Box5")
		{
			Reset();
		}
		else if(collide.gameObject.tag == "Box6")
		{
			Reset();
		}
		else if(collide.gameObject.tag == "Box7")
		{
			Reset();
		}
		else if(collide.gameObject.tag == "Box8")
		{
			Reset();
		}
		else if(collide.gameObject.tag == "Box9")
		{
			Reset();
		}
		

	}
	
	IEnumerator RestartBall()
	{
	    yield return new WaitForSeconds(5);
		Debug.Log("in restart bal function");
		gameObject.transform.position = initialPos;
		gameObject.transform.rotation = originalRotation;
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		
		
		Debug.Log("Initial Position After :"+initialPos);
		Debug.Log("Initial Rotation After :"+originalRotation);
	}
	/// <summary>
	/// Velocities are cleared at once and again when the pose is restored after 5 s, with physics
	/// acting in between. Each hit starts another coroutine, so several restores can land.
	/// </summary>
	public void Reset()
	{
		 StartCoroutine (RestartBall ());
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		Debug.Log("function called");
		
	}
}

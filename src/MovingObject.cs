/*
 * Starts an endless iTween back-and-forth move at 0.5 units per second: an object named garbage
 * travels 5 units along z, any other object 5 units along x.
 */
using UnityEngine;

public class MovingObject : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		if(transform.name == "garbage")
		{
			iTween.MoveTo(this.gameObject, iTween.Hash("z",transform.position.z+5.0f,"speed",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		}
		else
			iTween.MoveTo(this.gameObject, iTween.Hash("x",transform.position.x+5.0f,"speed",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}

/*
 * Moves the object back and forth between startPoint and endPoint with iTween at a steady speed,
 * turning it to face each target first; each leg's oncomplete callback starts the other leg, and
 * the loop begins half a second after Start.
 */
using UnityEngine;

public class wanderingObject : MonoBehaviour {


    public Transform startPoint;
    public Transform endPoint;
    public float speed;

	// Use this for initialization
	void Start () {

        Invoke("moveStart", 0.5f);//delaying

	}

    //animating the movement using iTween
    void moveStart()
    {
        this.gameObject.transform.LookAt(endPoint);
    
        iTween.MoveTo(gameObject, iTween.Hash("speed", speed, "x", endPoint.position.x, "y", endPoint.position.y, "z", endPoint.position.z, "easetype", iTween.EaseType.linear, "oncomplete", "moveBack"));
     
    }

    void moveBack()
    {
        this.gameObject.transform.LookAt(startPoint);

        // Naming moveStart here closes the cycle that moveStart opened by naming moveBack.
        iTween.MoveTo(gameObject, iTween.Hash("speed", speed, "x", startPoint.position.x, "y", startPoint.position.y, "z", startPoint.position.z, "easetype", iTween.EaseType.linear, "oncomplete", "moveStart"));
    }
	
}

using UnityEngine;

/// <summary>
/// On the camera, enabled by cutSceneHandler after the intro: follows the Player from behind and
/// above, looking at it.
/// </summary>
public class BIKECamera : MonoBehaviour {

	public float distance = 6f;
	public float height = 3f;

	void Update () {
		Transform target = GameObject.FindWithTag("Player").transform;
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt(target);
	}
}

using UnityEngine;

/// <summary>
/// Per-dog materials and joystick objects, set in the inspector.
/// </summary>
public class SeletedDog : MonoBehaviour {

	public Material[] mat;
	public GameObject[] joystickIndex;
	// Use this for initialization
	void Start () {
	
	}
}

using UnityEngine;

/// <summary>
/// Player time inside the trigger, at 4.5 per second. Reset to zero on enable and on disable.
/// </summary>
public class boatStop : MonoBehaviour {
	public float counter = 0;
	// Use this for initialization
	void OnEnable () {
		counter=0;
	}
	void OnDisable()
	{
		counter = 0;
	}

	/// <summary>
	/// Raises the trigger stay event.
	/// </summary>
	/// <param name="col">Col.</param>
	void OnTriggerStay(Collider col)
	{
		if (col.transform.tag == "Player") 
		{
			counter += 4.5f * Time.deltaTime;
		}
	}
}

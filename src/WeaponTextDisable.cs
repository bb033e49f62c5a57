/*
 * Hides its own object four seconds after each time it is enabled.
 */
using UnityEngine;

public class WeaponTextDisable : MonoBehaviour {
	
	void OnEnable () 
	{
		Invoke("DisableMe",4f);
	}
	
	void DisableMe()
	{
		gameObject.SetActive(false);
	}
}

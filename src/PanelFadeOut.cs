/*
 * Fades the Image to transparent over 1 s each time it is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelFadeOut : MonoBehaviour {
	
	void OnEnable()
	{
		GetComponent<Image>().CrossFadeAlpha(0,1,false);	
	}
}

/*
 * Plays the attack animation and bark when the on-screen button is touched or LeftShift is
 * pressed. Both paths set the static isAttack flag that other scripts read. The button is hidden
 * while the game is paused, after mission complete and after game over.
 */
using UnityEngine;
using System.Collections;

public class attack : MonoBehaviour {

	private Transform myTransform;
	public static bool isAttack=false;
	public Texture2D[] btn_Textures;
	public GUITexture btn_GUITexture;
	public AudioClip dogbark;

	// Use this for initialization
	void Start () {
		myTransform = this.transform;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GuiController.pause || GuiController.missionComplete || GuiController.gameOver) {
			btn_GUITexture.gameObject.SetActive(false);
		}
		else{
			btn_GUITexture.gameObject.SetActive(true);
		}

		if (Input.touchCount > 0) {
			foreach(Touch aTouch in Input.touches){
				
				if(aTouch.phase==TouchPhase.Began && btn_GUITexture.HitTest(aTouch.position)){
					if(btn_GUITexture){
						// Index 0 is the pressed texture and index 1 the released one, so
						// btn_Textures needs at least two entries.
						btn_GUITexture.texture=btn_Textures[0];

						isAttack=true;
						GetComponent<Animation>()["Attack"].speed=1;
						transform.GetComponent<Animation>().Play("Attack");
						GetComponent<AudioSource>().PlayOneShot(dogbark);

						StartCoroutine("waitToChangeAnim");
					}
				}
				// Any touch that ends, on the button or not, restores the released texture.
				if(aTouch.phase==TouchPhase.Ended){
					if(btn_GUITexture){
						btn_GUITexture.texture=btn_Textures[1];
					}
				}
			}
		}


		// The keyboard path skips the coroutine, so the animation is not cross-faded back to Idled
		// afterwards.
		if(Input.GetKeyDown(KeyCode.LeftShift))
		{
			isAttack=true;
			GetComponent<Animation>()["Attack"].speed=1;
			transform.GetComponent<Animation>().Play("Attack");
			GetComponent<AudioSource>().PlayOneShot(dogbark);
		}
	}
	
	IEnumerator waitToChangeAnim()
	{
		yield return new WaitForSeconds (1f);
		GetComponent<Animation> ().CrossFade ("Idled",1.0f);
	}
	
}

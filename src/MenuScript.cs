/*
 * Draws the main menu with immediate-mode GUI laid out for a 1024×768 screen and scaled to the
 * real one. The play button plays a click, waits 1 s, shows the device's activity indicator and
 * loads GamePlay. The other two buttons play the click and open store pages.
 */
using UnityEngine;
using System.Collections;

public class MenuScript : MonoBehaviour {

	private Vector3 scale;
	public AudioClip sound;
	
	public Texture logo;
	public GUIStyle playbtn;
	public GUIStyle morebtn;
	public GUIStyle ratebtn;
	public bool play;
	private float originalWidth = 1024.0f;
	private float originalHeight = 768.0f;

	void Awake()
	{
		Time.timeScale = 1.0f;
	}

	void Start()
	{
		
		Time.timeScale = 1.0f;
		GetComponent<AudioSource>().Play();
	}
	void OnGUI () {

		Debug.Log(" Time sace is "+Time.timeScale);
		// Example: on a 2048×1536 screen both factors are 2, so a layout 1024 wide fills the
		// screen.
		scale.x = Screen.width/originalWidth; 
        scale.y = Screen.height/originalHeight;
        scale.z = 1;
    // Saved and restored at the end so the scaling stays local to this menu.
    var svMat = GUI.matrix; // save current matrix
    // substitute matrix - only scale is altered from standard
    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
	// Centered: 512 − 240 = 272 on the left edge, 480 wide.
	GUI.DrawTexture(new Rect(originalWidth/2-1*120*2,70,120*4,50*4), logo);
	if(GUI.Button(new Rect(originalWidth/2-1*114,originalHeight/2+1*40,114*2,47*2),"",playbtn)) {
			StartCoroutine (waitforloading ());
		}
	if(GUI.Button(new Rect(originalWidth/2-1*160*2,originalHeight/2+1*110*2,105*2,40*2),"",morebtn))
		{
			GetComponent<AudioSource>().PlayOneShot (sound);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
		
		}
	if(GUI.Button(new Rect(originalWidth/2+1*55*2,originalHeight/2+1*110*2,105*2,40*2),"",ratebtn))
		{
			GetComponent<AudioSource>().PlayOneShot (sound);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
		
		}

		GUI.matrix = svMat;
		}

			IEnumerator waitforloading(){
				GetComponent<AudioSource>().PlayOneShot (sound);
			yield return new WaitForSeconds (1);
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Application.LoadLevel("GamePlay");
		}
}

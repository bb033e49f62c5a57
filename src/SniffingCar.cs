/*
 * While a Player-tagged object stays in this trigger, counter gains 4.5 per second. Past 30 (about
 * 6.7 s), the clip plays once per enable and the player's Barking animation is cross-faded each
 * frame. Enabling or disabling resets both fields.
 */
using UnityEngine;

public class SniffingCar : MonoBehaviour {


	public bool isAudioPlaying;
	public float counter;
	public AudioClip audios;

	// Use this for initialization
	void OnEnable () {
		isAudioPlaying=false;
		counter=0;
	}
	void OnDisable()
	{
		isAudioPlaying = false;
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
			if(counter>30f)
			{
				if(!isAudioPlaying)
				{
					isAudioPlaying = true;
					this.GetComponent<AudioSource>().PlayOneShot(audios);
				}
				col.GetComponent<Animation>().CrossFade("Barking",0.5f);			
			}
		}
	}
}

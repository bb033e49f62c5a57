/*
 * Marks this object as served once the player has stayed in its trigger long enough. It is then
 * retagged, its audio, box collider and any lights object are switched off, and iTween moves it 1
 * unit along −x and turns it to 180° on y.
 */
using UnityEngine;

public class HelpHim : MonoBehaviour {

	public float counter ;
	public GameObject [] Servivors;
	public GameObject lightss;
	void OnEnable()
	{
		counter = 0;
	}

	void OnDisable()
	{
		counter = 0;
	
	}
	void OnTriggerExit(Collider collider) {  
          
		  if(collider.transform.tag == "Player")
		  {
			  counter = 0;
		  }

           }
	void OnTriggerStay(Collider collider) {  
          
		  if(collider.transform.tag == "Player")
		  {
			// Grows 4.5 per second, so passing 50 takes just over 11 s of unbroken contact;
			// leaving or re-enabling starts over.
			counter = counter+(Time.deltaTime*(4.5f));
			if(counter > 50)
			{
				this.gameObject.transform.tag = "served";
				this.gameObject.GetComponent<AudioSource>().enabled = false;
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				if(lightss != null)
				 lightss.SetActive(false);
				iTween.MoveTo(this.gameObject, iTween.Hash("x",this.gameObject.transform.position.x-1.0f,"easetype", iTween.EaseType.linear,"speed", 2f));
				iTween.RotateTo(this.gameObject,iTween.Hash("y",180.0f,"easetype", iTween.EaseType.linear));

			}
		  }

           }


}

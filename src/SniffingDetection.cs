using UnityEngine;

/// <summary>
/// Counter gains 4.5 per second while the player stays inside. Past 5 (about 1.1 s) the last
/// AudioSource is enabled. Past 40 (about 8.9 s) the enemy chase starts, once, and this object is
/// destroyed 2.5 s later.
/// </summary>
public class SniffingDetection : MonoBehaviour {

	public GameObject enemy;
	public float counter;
	AudioSource[] audios;
	public static bool timerStart=false;
	private bool isDetected;
	// Use this for initialization
	void Start () {
		timerStart = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (!enemy) {
			enemy=GameObject.FindGameObjectWithTag("Enemy");
		}
	}


	void OnTriggerStay(Collider col)
	{


		if (col.transform.tag == "Player") 
		{
			counter += 4.5f * Time.deltaTime;
			audios=this.gameObject.GetComponents<AudioSource>();
			if(counter>5f)
			{
			audios[audios.Length-1].enabled=true;
			}
			if (counter > 40f && !isDetected) 
			{
				isDetected = true;
				if(enemy && enemy.GetComponent<EnemyAI>()){
				timerStart=true;
				enemy.GetComponent<EnemyAI>().enabled=true;
				// A Rigidbody is added only if missing. It is kinematic and ignores gravity, so
				// physics does not move the enemy.
				if(!enemy.GetComponent<Rigidbody>()){
				enemy.AddComponent<Rigidbody>();
				enemy.GetComponent<Rigidbody>().useGravity=false;
				enemy.GetComponent<Rigidbody>().isKinematic=true;
				enemy.GetComponent<Rigidbody>().interpolation=RigidbodyInterpolation.Interpolate;
				enemy.GetComponent<Rigidbody>().collisionDetectionMode=CollisionDetectionMode.Continuous;
				}
		
				
				for(int i=0;i<audios.Length;i++){
					audios[0].enabled=true;
					Invoke("HurryUp",1);
		}
				}

				// Index 2 barks. Any other index plays one of three random animations.
				if (PlayerSelection_Script.BIKEIndex != 2) { 
					int random=Random.Range(0,3);
					if(random==0){
						col.GetComponent<Animation>().CrossFade( "idle1" , 1.0f );
				}
					if(random==1){
						col.GetComponent<Animation>().CrossFade( "Smell" , 2.0f );
					}
					if(random==2){
						col.GetComponent<Animation>().CrossFade( "Eating01" , 1.0f );
					}
					Debug.Log(random);
				} else {
				    col.GetComponent<Animation>().CrossFade("Barking",0.5f);
			}
				
				Destroy(this.gameObject, 2.5f);
			}
		}
	}
	/// <summary>
	/// Needs at least two AudioSources on this object.
	/// </summary>
	public void HurryUp()
	{
		audios[audios.Length-2].enabled=true;
	}

}

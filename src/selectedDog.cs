using UnityEngine;

public class selectedDog : MonoBehaviour {


    public Material wolf1;
    public Material wolf2;
    public Material wolf3;


	// Use this for initialization
	void Start () {

        //Getting the material corrospondant to the character we selected so it shows in the gameplay.

        if(PlayerSelection_Script.BIKEIndex==0)
        {
            // Assigning .material gives this renderer its own copy; any index outside 0 to 2
            // leaves the existing material unchanged.
            GetComponent<Renderer>().material = wolf1;
        }
        if (PlayerSelection_Script.BIKEIndex == 1)
        {
            GetComponent<Renderer>().material = wolf2;
        }
        if (PlayerSelection_Script.BIKEIndex == 2)
        {
            GetComponent<Renderer>().material = wolf3;
        }

	}
	
	// Update is called once per frame
	void Update () {

	}

}

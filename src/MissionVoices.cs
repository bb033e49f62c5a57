/*
 * Branches at scene start on the level stored under SelectLevel, with one case for each level from
 * 0 to 7; any other value matches no case.
 */
using UnityEngine;

public class MissionVoices : MonoBehaviour {

	public GameObject policeLevel01;
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("SelectLevel") == 0)
		{
			
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 1)
		{
			
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 2)
		{
			
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 3)
		{
			
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 4)
		{
			
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 5)
		{
			
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 6)
		{
			
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 7)
		{
			
		}
	
	
	}
	
	
}

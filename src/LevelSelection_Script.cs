using UnityEngine;

/// <summary>
/// The level-selection panel. Level1 is always open; LevelN opens once MissionComplete has set
/// "LevelN" to 1. Each open level button sets SelectLevel to N-1 and loads HerdingDog.
/// </summary>
public class LevelSelection_Script : MonoBehaviour {

	public static string loadedLevelName;
	public GameObject loading;

	public void BtnController(string btnName)
	{
		int level = int.Parse(btnName.Substring("Level".Length));
		if(level == 1 || PlayerPrefs.GetInt(btnName) == 1)
		{
			PlayerPrefs.SetInt("SelectLevel", level-1);
			loadedLevelName = "HerdingDog";
			loading.SetActive(true);
		}
	}
}

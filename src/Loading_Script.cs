using UnityEngine;

/// <summary>
/// On a loading panel: showing the panel loads LevelSelection_Script.loadedLevelName.
/// </summary>
public class Loading_Script : MonoBehaviour {

	void OnEnable () {
		Application.LoadLevel(LevelSelection_Script.loadedLevelName);
	}
}

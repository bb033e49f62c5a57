using UnityEngine;

/// <summary>
/// The level clock. It counts down from levelTime while SniffingDetection.timerStart is set and the
/// level is neither over nor complete. At 0 the game is over; what is left is the time bonus.
/// </summary>
public class BombDisposeTimer : MonoBehaviour {

	public static float activationTime;
	public float levelTime = 60f;

	void Start () {
		activationTime = levelTime;
	}

	void Update () {
		if(SniffingDetection.timerStart && !GuiController.gameOver && !GuiController.missionComplete)
		{
			activationTime -= Time.deltaTime;
			if(activationTime <= 0)
			{
				activationTime = 0;
				GuiController.strGameOverReason = "Time is up";
				GuiController.gameOver = true;
			}
		}
	}
}

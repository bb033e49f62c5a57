using UnityEngine;

/// <summary>
/// Counts down from 2 while the joystick is held and resets to 2 on release. It stops changing
/// after game over or mission complete.
/// </summary>
public class TimerForJoystick : MonoBehaviour {

	public static float timer;

	// Use this for initialization
	void Start () {
		timer=2;
	}
	
	// Update is called once per frame
	void Update () {
		if (!GuiController.gameOver && !GuiController.missionComplete) {
				if (JoystickEvent.joyStickPressed) {
						timer -= Time.deltaTime;
				} else {
						timer = 2;
				}
		}
	}
}

using UnityEngine;

/// <summary>
/// On the Player. While the joystick is held and the game runs, the dog turns by the joystick's
/// offset and walks forward at carSpeed. Jump is called by the jump button.
/// </summary>
public class playerBIKEControl : MonoBehaviour {

	public float carSpeed;
	public float turnSpeed = 90f;

	void Update () {
		if(JoystickEvent.joyStickPressed && !GuiController.pause && !GuiController.gameOver && !GuiController.missionComplete)
		{
			transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y + JoystickEvent.offset * turnSpeed * Time.deltaTime, 0);
			transform.position += transform.forward * carSpeed * Time.deltaTime;
			GetComponent<Animation>().Play("Walk");
		}
	}

	public void Jump()
	{
		GetComponent<Animation>().Play("Attack Jump");
	}
}

using UnityEngine;

/// <summary>
/// The on-screen joystick, a GUITexture. joyStickPressed holds while a touch on it is held;
/// offset is the touch's horizontal distance from the centre, -1 at the left edge to 1 at the right.
/// </summary>
public class JoystickEvent : MonoBehaviour {

	public static bool joyStickPressed;
	public static float offset;

	void Update () {
		joyStickPressed = false;
		GUITexture joystick = GetComponent<GUITexture>();
		foreach(Touch aTouch in Input.touches)
		{
			if(aTouch.phase != TouchPhase.Ended && joystick.HitTest(aTouch.position))
			{
				joyStickPressed = true;
				offset = (aTouch.position.x - joystick.pixelInset.center.x) / (joystick.pixelInset.width / 2);
			}
		}
	}

	void OnDisable()
	{
		joyStickPressed = false;
	}
}

/*
 * Plays the herding scripts and the dog's joystick and camera scripts in built scenes, then checks
 * what they leave behind: the hints and time scale, the goat's moves, animation and tag, the pen
 * door's Animator, the mission flags, and the dog's speed, pose and camera. Herd and Pen keep the
 * pieces they build in the fields. Each test then sets Input and advances time with Engine.Step or
 * Engine.Run before asserting.
 */
using UnityEngine;
using Xunit;

/// <summary>Herding the goat (findEnemy, attack, forwardRaycast, doorOpeningScript) and
/// moving the dog (JoystickEvent, playerBIKEControl, TimerForJoystick, cutSceneHandler, BIKECamera).</summary>
public class HerdingTests : Scene
{
	GameObject dog, goat, hint, door;
	UnityEngine.UI.Text hintText;
	GUITexture barkButton;

	/// <summary>The dog at the origin facing +z with its bark, and the goat 5 units ahead.</summary>
	void Herd(float goatZ = 5f)
	{
		dog = Dog();
		attack bark = dog.AddComponent<attack>();
		barkButton = bark.btn_GUITexture = Go("BarkButton").AddComponent<GUITexture>();
		// The bark button spans x 800 to 900 and y 50 to 150, so the touch at (850, 100) in the
		// bark test falls on it.
		barkButton.pixelInset = new Rect(800f, 50f, 100f, 100f);
		bark.btn_Textures = new[] { new Texture2D(), new Texture2D() };
		goat = Go("Goat", 0f, goatZ, "servivor");
		goat.AddComponent<Animation>();
		Box(goat);
		findEnemy herd = goat.AddComponent<findEnemy>();
		herd.arrow = Go("Arrow", active: false);
		herd.msgObject = hint = Go("Hint", active: false);
		herd.msg = hintText = Label("HintText", hint);
	}

	/// <summary>The pen's trigger "mcCube" from z 6 to 8, with its door.</summary>
	void Pen()
	{
		GameObject pen = Go("mcCube", 0f, 7f);
		Box(pen, 2f, true);
		door = Go("Door");
		door.AddComponent<Animator>().enabled = false;
		pen.AddComponent<doorOpeningScript>().door = door;
	}

	[Fact]
	public void LevelZeroHintsFreezeUntilATap()
	{
		Hud(0);
		// With the goat 20 units off, the find hint shows; moved to z 6, the goat brings up the
		// bark hint. Each hint holds time at scale 0 until a click hides it, here at (1, 1), well
		// away from the bark button.
		Herd(20f);
		Engine.Run(0.1f);
		Assert.True(hint.activeSelf);
		Assert.StartsWith("Find the animal", hintText.text);
		Assert.Equal(0f, Time.timeScale);
		Input.click = new Vector2(1f, 1f);
		Engine.Step(0.02f);
		Assert.False(hint.activeSelf);
		Put(goat, 0f, 6f);
		Engine.Step(0.02f);
		Assert.True(hint.activeSelf);
		Assert.StartsWith("Press bark button", hintText.text);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void BarkNearbyWalksTheGoatTheWayTheDogFacesAndFarAwayItGrazes()
	{
		Herd();
		// Yaw 90 faces the dog along +x, so the bark moves the goat 1.5 units along x in 0.5 s
		// while its z stays 5.
		dog.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		Engine.Step(0.02f);
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(850f, 100f) } };
		Engine.Run(0.5f);
		Assert.True(attack.isAttack);
		Assert.Equal(1, dog.GetComponent<AudioSource>().plays);
		Assert.Equal(1.5f, goat.transform.position.x, 1);
		Assert.Equal(5f, goat.transform.position.z, 2);
		Assert.Equal("walk", goat.GetComponent<Animation>().playing);

		// Fifteen units away the bark flag clears and the goat grazes. Left shift then plays the
		// dog's Attack animation but leaves the flag false.
		Put(dog, 0f, -10f);
		Engine.Step(0.02f);
		Assert.False(attack.isAttack);
		Assert.Equal("idleEat", goat.GetComponent<Animation>().playing);
		Input.keysDown.Add(KeyCode.LeftShift);
		Engine.Step(0.02f);
		Assert.Equal("Attack", dog.GetComponent<Animation>().playing);
		Assert.False(attack.isAttack);
	}

	[Fact]
	public void FinishAlongTheRayStopsTheGoat()
	{
		Herd();
		goat.AddComponent<forwardRaycast>();
		Box(Go("Finish", 0f, 3f));
		Engine.Step(0.02f);
		Input.keysDown.Add(KeyCode.LeftShift);
		Engine.Run(0.5f);
		Assert.True(forwardRaycast.isStop);
		Assert.Equal(5f, goat.transform.position.z);
		float yaw = goat.transform.eulerAngles.y;
		Engine.Step(0.02f);
		// Adding 360 before the modulo keeps a turn across north positive: yaw 340 becoming 30
		// reads (30 - 340 + 360) % 360 = 50, the turn expected in one 0.02 s step.
		Assert.Equal(50f, (goat.transform.eulerAngles.y - yaw + 360f) % 360f, 1);
	}

	/// <summary>
	/// With the dog at z 2, the bark walks the goat into the pen. The door Animator is enabled
	/// within 0.5 s, and within the next second the tag turns "served" and the mission completes.
	/// </summary>
	[Fact]
	public void GoatThroughThePenIsServedAndCompletesTheMission()
	{
		Herd();
		Pen();
		Put(dog, 0f, 2f);
		Input.keysDown.Add(KeyCode.LeftShift);
		Engine.Run(0.5f);
		Assert.True(door.GetComponent<Animator>().enabled);
		Assert.Equal("servivor", goat.tag);
		Engine.Run(1f);
		Assert.Equal("served", goat.tag);
		Assert.Equal(-1f, door.GetComponent<Animator>().speed);
		Assert.True(GuiController.missionComplete);
	}

	[Fact]
	public void WithANextAnimalTheHerdIsHiddenAndTheNextShown()
	{
		Herd();
		// With a next animal set, the mission stays open: the herd tagged "goat" and the sheep are
		// both hidden by 2.5 s, and the sheep shows again by 3.5 s.
		GameObject herd = Go("Herd", tag: "goat");
		GameObject sheep = Go("Sheep", active: false);
		goat.GetComponent<findEnemy>().nextAnimal = sheep;
		Pen();
		Put(dog, 0f, 2f);
		Input.keysDown.Add(KeyCode.LeftShift);
		Engine.Run(1.5f);
		Assert.False(GuiController.missionComplete);
		Engine.Run(1f);
		Assert.False(herd.activeSelf || sheep.activeSelf);
		Engine.Run(1f);
		Assert.True(sheep.activeSelf);
		Assert.False(door.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void HeldJoystickWalksAndTurnsTheDogAfterTheIntroAndTheCameraFollows()
	{
		GameObject dog = Dog();
		// Zeroed here so that the 6 read after 2.1 s, together with the enabled follow camera,
		// shows the scripts restored it.
		dog.GetComponent<playerBIKEControl>().carSpeed = 0f;
		GUITexture joystick = Go("Joystick").AddComponent<GUITexture>();
		joystick.pixelInset = new Rect(50f, 50f, 100f, 100f);
		joystick.gameObject.AddComponent<JoystickEvent>();
		joystick.gameObject.AddComponent<TimerForJoystick>();
		GameObject camera = Go("Camera", 0f, -10f);
		camera.AddComponent<cutSceneHandler>();
		camera.AddComponent<BIKECamera>().enabled = false;
		Engine.Run(2.1f);
		Assert.Equal(6f, dog.GetComponent<playerBIKEControl>().carSpeed);
		Assert.True(camera.GetComponent<BIKECamera>().enabled);

		// Fifty frames of 0.02 s at the joystick centre make one second. At speed 6 the dog covers
		// 5.8 to 6 units along z, and the timer reads about 1.
		Hold(100f, 50);
		Assert.InRange(dog.transform.position.z, 5.8f, 6f);
		Assert.Equal("Walk", dog.GetComponent<Animation>().playing);
		Assert.Equal(1f, TimerForJoystick.timer, 1);
		Assert.True(camera.transform.position.z < dog.transform.position.z && camera.transform.position.y > 0f);
		Assert.Equal(0f, camera.transform.eulerAngles.y, 1);

		Engine.Step(0.02f);
		Assert.Equal(2f, TimerForJoystick.timer);
		Vector3 stopped = dog.transform.position;
		Engine.Run(0.5f);
		Assert.Equal(stopped, dog.transform.position);

		// A touch 40 pixels right of centre turns the dog 10 to 30 degrees in ten frames. With
		// pause set, holding the centre moves the dog nowhere.
		Hold(140f, 10);
		Assert.InRange(dog.transform.eulerAngles.y, 10f, 30f);
		GuiController.pause = true;
		stopped = dog.transform.position;
		Hold(100f, 10);
		Assert.Equal(stopped, dog.transform.position);
	}

	/// <summary>A touch held on the joystick (centre x 100) at x for some frames.</summary>
	static void Hold(float x, int frames)
	{
		for (int frame = 0; frame < frames; frame++)
		{
			// A fresh Stationary touch is set before every step, so each frame sees the touch
			// held.
			Input.touches = new[] { new Touch { phase = TouchPhase.Stationary, position = new Vector2(x, 100f) } };
			Engine.Step(0.02f);
		}
	}
}

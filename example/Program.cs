/*
 * Plays the HerdingDog scene with no screen or player. Main registers BuildHerdingDog as the
 * scene's builder and loads the scene. It then steps frames through Until, feeding taps and
 * touches through Tap and Hold in place of a player. Each wait checks objects held in the static
 * fields, which BuildHerdingDog fills, so they are null until the load's Step has run. Engine.Step
 * clears input after every frame, so a held touch is fed again before each frame. The run goes
 * through the hint, the objective, herding the goat until its tag reads "served", the
 * mission-complete panel, and finally the Next button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part for the first herding level. It builds the HerdingDog scene
/// in code as the scene file would, then plays it as a player would, only by feeding input and
/// pressing the buttons, and prints what the game shows.
/// </summary>
class Program
{
	/// <summary>
	/// Seconds per stepped frame: 10000 frames of Until come to 200 seconds, before timeScale is
	/// applied.
	/// </summary>
	const float Frame = 0.02f;
	static GuiController gui;
	static GameObject dog, goat, hint, door;
	static Text hintText;
	/// <summary>
	/// Screen points with the origin at bottom left. Button centres a 150-pixel square on each, so
	/// the joystick covers x and y from 50 up to 200.
	/// </summary>
	static readonly Vector2 joystickCentre = new Vector2(125f, 125f), barkButton = new Vector2(900f, 125f);

	static void Main()
	{
		// The builder runs at the end of the Step that carries out the load, after the old scene
		// is cleared.
		Engine.scenes["HerdingDog"] = BuildHerdingDog;
		PlayerPrefs.SetInt("SelectLevel", 0);
		Application.LoadLevel("HerdingDog");
		// This frame carries out the load, and the new scene's scripts wake on the next Step.
		Engine.Step(Frame);
		Console.WriteLine("Loaded " + Application.loadedLevelName + ", SelectLevel " + PlayerPrefs.GetInt("SelectLevel"));

		// The hint panel starts inactive, so this waits for a script to show it.
		Until(() => hint.activeSelf, null);
		Console.WriteLine("Hint: " + hintText.text);
		Tap();
		// Waits both for the first objective text and for timeScale 0. The text alone may appear
		// before the game is frozen.
		Until(() => gui.objectiveText.text == gui.message[0] && Time.timeScale == 0f, null);
		Console.WriteLine("Objective: " + gui.objectiveText.text);
		gui.BtnController("Start");

		// A touch at the joystick's centre gives JoystickEvent an offset of (125 - 125) / 75 = 0,
		// so the dog walks without turning.
		Until(() => hint.activeSelf, () => Hold(joystickCentre, TouchPhase.Stationary));
		Console.WriteLine("Hint: " + hintText.text);
		Tap();
		// One frame with no input keeps the tap and the bark touch in separate frames.
		Engine.Step(Frame);
		// A Began touch steps its own frame, because the touch is cleared after that frame.
		Hold(barkButton, TouchPhase.Began);
		bool doorOpen = false;
		Until(() => goat.tag == "served", () =>
		{
			// The joystick is held only while the goat is more than 5 units away. The dog starts
			// at z 0 and the goat at z 12.
			if ((goat.transform.position - dog.transform.position).magnitude > 5f) Hold(joystickCentre, TouchPhase.Stationary);
			// doorOpen holds the previous frame's state, so the message prints once, when the
			// Animator goes from disabled to enabled.
			if (!doorOpen && door.GetComponent<Animator>().enabled) Console.WriteLine("The pen's door opens");
			doorOpen = door.GetComponent<Animator>().enabled;
		});
		Console.WriteLine("The goat is served");
		Until(() => gui.MissionCompletePanel.activeSelf, null);
		// Scripts on a panel wake the moment it is activated but only get Start and Update on the
		// next Step, so the texts are read after one more frame.
		Engine.Step(Frame);
		Console.WriteLine("Mission complete: level bonus " + gui.missionBonusText.text + ", time bonus " + gui.timeBonusText.text
			+ ", total coins " + gui.totalScoreText.text);
		// Lists each of the keys Level2 to Level8 that holds 1.
		for (int level = 2; level <= 8; level++)
			if (PlayerPrefs.GetInt("Level" + level) == 1)
				Console.WriteLine("SelectLevel is now " + PlayerPrefs.GetInt("SelectLevel") + "; Level" + level + " is open");

		gui.BtnController("Next");
		Engine.Step(Frame);
		Console.WriteLine("Next loaded " + Application.loadedLevelName + ", SelectLevel " + PlayerPrefs.GetInt("SelectLevel"));
	}

	/// <summary>Steps frames, doing the player's part before each, until the game shows what is awaited.</summary>
	static void Until(Func<bool> shown, Action player)
	{
		for (int frame = 0; !shown(); frame++)
		{
			// This counts frames rather than game time, so the limit still ends the wait while
			// timeScale is 0.
			if (frame == 10000) throw new TimeoutException("The game never got there.");
			player?.Invoke();
			Engine.Step(Frame);
		}
	}

	static void Tap()
	{
		Input.click = new Vector2(512f, 384f);
		Engine.Step(Frame);
	}

	static void Hold(Vector2 point, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { phase = phase, position = point } };
		// Only a Began touch steps here. Other phases rely on the caller's Step, as in Until.
		if (phase == TouchPhase.Began) Engine.Step(Frame);
	}

	/// <summary>
	/// Parenting keeps the world position (0, 0, z). Scripts added after SetActive wake on the next
	/// Step.
	/// </summary>
	static GameObject Make(string name, float z, string tag = "Untagged", GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(0f, 0f, z);
		if (parent) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, GameObject parent) { return Make(name, 0f, parent: parent).AddComponent<Text>(); }

	static GUITexture Button(string name, GameObject parent, Vector2 centre)
	{
		GUITexture button = Make(name, 0f, parent: parent).AddComponent<GUITexture>();
		button.pixelInset = new Rect(centre.x - 75f, centre.y - 75f, 150f, 150f);
		return button;
	}

	/// <summary>The HerdingDog scene with what level 0 needs: the dog, the goat, the pen and the HUD.</summary>
	static void BuildHerdingDog()
	{
		// Panels created inactive stay hidden until a script activates them, and their scripts
		// wake only then.
		GameObject canvas = Make("Canvas", 0f);
		gui = canvas.AddComponent<GuiController>();
		gui.message = new[] { "Bring the goat home to its pen.", "Sniff out the trail.", "Find the lost sheep.", "Follow the alpha.",
			"Hunt the goat.", "Meet the wolf.", "Rescue the survivors.", "Chase the thief away." };
		gui.ObjectivePanel = Make("ObjectivePanel", 0f, parent: canvas);
		gui.objectiveText = Label("ObjectiveText", gui.ObjectivePanel);
		gui.GamePlayPanel = Make("GamePlayPanel", 0f, parent: canvas);
		GUITexture joystick = Button("Joystick", gui.GamePlayPanel, joystickCentre);
		joystick.gameObject.AddComponent<JoystickEvent>();
		gui.movejoystick = new[] { joystick.gameObject };
		gui.PausePanel = Make("PausePanel", 0f, parent: canvas, active: false);
		gui.GameOverPanel = Make("GameOverPanel", 0f, parent: canvas, active: false);
		gui.gameOverReasonText = Label("ReasonText", gui.GameOverPanel);
		gui.MissionCompletePanel = Make("MissionCompletePanel", 0f, parent: canvas, active: false);
		gui.MissionCompletePanel.AddComponent<MissionComplete>();
		gui.missionBonusText = Label("MissionBonusText", gui.MissionCompletePanel);
		gui.timeBonusText = Label("TimeBonusText", gui.MissionCompletePanel);
		gui.totalScoreText = Label("TotalScoreText", gui.MissionCompletePanel);
		gui.loadingPanel = Make("LoadingPanel", 0f, parent: canvas, active: false);
		gui.loadingPanel.AddComponent<Loading_Script>();
		hint = Make("HintPanel", 0f, parent: canvas, active: false);
		hintText = Label("HintText", hint);
		// The level clock starts at 60 seconds.
		canvas.AddComponent<BombDisposeTimer>().levelTime = 60f;
		canvas.AddComponent<ActiveObjects>();

		GameObject camera = Make("MainCamera", -6f);
		camera.AddComponent<Camera>();
		camera.AddComponent<cutSceneHandler>();
		camera.AddComponent<BIKECamera>().enabled = false;

		dog = Make("Player", 0f, "Player");
		dog.AddComponent<Animation>();
		dog.AddComponent<AudioSource>();
		dog.AddComponent<BoxCollider>();
		dog.AddComponent<playerBIKEControl>();
		attack bark = dog.AddComponent<attack>();
		bark.btn_GUITexture = Button("BarkButton", gui.GamePlayPanel, barkButton);
		bark.btn_Textures = new[] { new Texture2D(), new Texture2D() };
		bark.dogbark = new AudioClip();

		// The goat is placed 12 units ahead of the dog and carries the tag "servivor".
		goat = Make("Goat", 12f, "servivor");
		goat.AddComponent<Animation>();
		goat.AddComponent<BoxCollider>();
		findEnemy herd = goat.AddComponent<findEnemy>();
		herd.arrow = Make("Arrow", 0f, parent: goat, active: false);
		herd.msgObject = hint;
		herd.msg = hintText;

		// The 4-unit trigger centred at z 30 spans z 28 to 32, and the door sits at its far face.
		GameObject pen = Make("mcCube", 30f);
		BoxCollider gate = pen.AddComponent<BoxCollider>();
		gate.size = new Vector3(4f, 4f, 4f);
		gate.isTrigger = true;
		door = Make("Door", 32f);
		// Main takes this Animator being enabled to mean that the door has opened.
		door.AddComponent<Animator>().enabled = false;
		pen.AddComponent<doorOpeningScript>().door = door;
	}
}

/*
 * Base class for the tests. Its constructor gives each test the game's start-up state, and its
 * static helpers build the objects a scene file would hold. The constructor must run before any
 * helper, since Engine.Reset drops every object already built. Objects built here are not woken at
 * once; the next Engine.Step wakes and starts the scripts of each active one.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the game does on a device: an empty scene, the stand-in reset, and the
/// scripts' static fields at their first values. Objects are built here as a scene file would.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Reset();
		foreach (Type type in typeof(GuiController).Assembly.GetTypes())
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, null);
			// Rerunning the static initializer puts back any field initializers.
			// BombDisposeTimer.activationTime has none, so it stays 0 until its Start copies
			// levelTime.
			type.TypeInitializer?.Invoke(null, null);
		}
	}

	protected static GameObject Go(string name, float x = 0f, float z = 0f, string tag = "Untagged", GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name) { tag = tag };
		Put(go, x, z);
		// The parent is set before SetActive, so a child of an inactive parent counts as inactive
		// and its scripts stay asleep.
		if (parent) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	protected static void Put(GameObject go, float x, float z) { go.transform.position = new Vector3(x, 0f, z); }

	protected static BoxCollider Box(GameObject go, float size = 1f, bool trigger = false)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(size, size, size);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>The Player dog as the levels have it.</summary>
	protected static GameObject Dog(float x = 0f, float z = 0f)
	{
		// The Player tag is what BIKECamera and EnemyAI search for.
		GameObject dog = Go("Player", x, z, "Player");
		dog.AddComponent<Animation>();
		dog.AddComponent<AudioSource>();
		dog.AddComponent<playerBIKEControl>().carSpeed = 6f;
		Box(dog);
		return dog;
	}

	protected static Text Label(string name, GameObject parent = null) { return Go(name, parent: parent).AddComponent<Text>(); }

	/// <summary>The level HUD of HerdingDog for the given SelectLevel, with its panels, texts and clock.</summary>
	protected static GuiController Hud(int level)
	{
		PlayerPrefs.SetInt("SelectLevel", level);
		GameObject hud = Go("Canvas");
		GuiController gui = hud.AddComponent<GuiController>();
		gui.message = new[] { "Bring the goat home", "Sniff the car", "Find the lost sheep", "Follow", "Hunt", "Meet", "Rescue", "Chase" };
		gui.ObjectivePanel = Go("ObjectivePanel", parent: hud);
		gui.objectiveText = Label("ObjectiveText", gui.ObjectivePanel);
		gui.GamePlayPanel = Go("GamePlayPanel", parent: hud);
		gui.movejoystick = new[] { Go("Joystick", parent: gui.GamePlayPanel) };
		// These panels start inactive, so MissionComplete and Loading_Script wake only once they
		// are set active; that is when Loading_Script's OnEnable loads a level.
		gui.PausePanel = Go("PausePanel", parent: hud, active: false);
		gui.GameOverPanel = Go("GameOverPanel", parent: hud, active: false);
		gui.gameOverReasonText = Label("Reason", gui.GameOverPanel);
		gui.MissionCompletePanel = Go("MissionCompletePanel", parent: hud, active: false);
		gui.MissionCompletePanel.AddComponent<MissionComplete>();
		gui.missionBonusText = Label("MissionBonus", gui.MissionCompletePanel);
		gui.timeBonusText = Label("TimeBonus", gui.MissionCompletePanel);
		gui.totalScoreText = Label("TotalScore", gui.MissionCompletePanel);
		gui.loadingPanel = Go("Loading", parent: hud, active: false);
		gui.loadingPanel.AddComponent<Loading_Script>();
		hud.AddComponent<ActiveObjects>();
		// 30 seconds replaces the default 60.
		hud.AddComponent<BombDisposeTimer>().levelTime = 30f;
		return gui;
	}
}

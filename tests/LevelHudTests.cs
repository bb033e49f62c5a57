/*
 * Checks GuiController, the level HUD, in built scenes: the typed objective and the freeze after
 * it, the Start, Pause, Resume, Menu and Next buttons, the game-over and mission-complete panels,
 * and the limit on the stored level. Buttons are pressed by calling BtnController with their
 * names.
 */
using UnityEngine;
using Xunit;

/// <summary>The level HUD (GuiController).</summary>
public class LevelHudTests : Scene
{
	[Fact]
	public void ObjectiveIsTypedThenFreezesUntilStart()
	{
		GuiController gui = Hud(2);
		GameObject pen = Go("Pen");
		GameObject home = Go("Home", 5f, 0f, "Destination", pen);
		Engine.Run(1f);
		// After 1 s the typing is partway, at 7 to 11 characters. The swapped argument order
		// checks that the full objective starts with the typed text. Time runs at scale 1 while
		// typing and drops to 0 once it is done.
		Assert.InRange(gui.objectiveText.text.Length, 7, 11);
		Assert.StartsWith(gui.objectiveText.text, "Find the lost sheep");
		Assert.Equal(1f, Time.timeScale);
		Engine.Run(2f);
		Assert.Equal("Find the lost sheep", gui.objectiveText.text);
		Assert.Equal(0f, Time.timeScale);

		gui.BtnController("Start");
		Assert.False(gui.ObjectivePanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(GuiController.findkutta && SniffingDetection.timerStart);
		// Home stays at (5, 0, 0) when the pen moves after Start, so on level 2 Start has taken
		// destinations off their parent; on level 0 they stay, as the next test shows.
		Put(pen, 0f, 10f);
		Assert.Equal(new Vector3(5f, 0f, 0f), home.transform.position);
	}

	[Fact]
	public void OnLevelZeroStartLeavesDestinationsOnTheirParent()
	{
		GuiController gui = Hud(0);
		GameObject pen = Go("Pen");
		GameObject home = Go("Home", 5f, 0f, "Destination", pen);
		Engine.Step(0.02f);
		gui.BtnController("Start");
		Assert.Same(pen.transform, home.transform.parent);
	}

	[Fact]
	public void PauseFreezesAndResumeGoesOn()
	{
		GuiController gui = Hud(0);
		Engine.Run(3f);
		gui.BtnController("Start");
		gui.BtnController("Pause");
		Engine.Step(0.02f);
		Assert.True(gui.PausePanel.activeSelf && GuiController.pause);
		Assert.False(gui.GamePlayPanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		gui.BtnController("Resume");
		Assert.False(gui.PausePanel.activeSelf || GuiController.pause);
		Assert.True(gui.GamePlayPanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void GameOverShowsItsReasonAndItsButtonsLoad()
	{
		GuiController gui = Hud(0);
		Engine.Step(0.02f);
		GuiController.strGameOverReason = "The goat ran away";
		GuiController.gameOver = true;
		Engine.Step(0.02f);
		Assert.True(gui.GameOverPanel.activeSelf);
		Assert.False(gui.GamePlayPanel.activeSelf || gui.movejoystick[0].activeSelf);
		Assert.Equal("The goat ran away", gui.gameOverReasonText.text);
		gui.BtnController("Menu");
		Engine.Step(0.02f);
		Assert.Equal("Selection", Application.loadedLevelName);
	}

	[Fact]
	public void MissionCompletePanelComesTwoAndAHalfSecondsLaterAndNextLoadsTheLevel()
	{
		GuiController gui = Hud(0);
		Engine.Run(3f);
		gui.BtnController("Start");
		GuiController.missionComplete = true;
		// The panel is still hidden at 2.4 s and shown by 2.6 s.
		Engine.Run(2.4f);
		Assert.False(gui.GamePlayPanel.activeSelf || gui.movejoystick[0].activeSelf || gui.MissionCompletePanel.activeSelf);
		Engine.Run(0.2f);
		Assert.True(gui.MissionCompletePanel.activeSelf);
		gui.BtnController("Next");
		Engine.Step(0.02f);
		Assert.Equal("HerdingDog", Application.loadedLevelName);
	}

	[Fact]
	public void StoredLevelAboveSevenIsBroughtDown()
	{
		// A stored level of 9 is written back as 7 after one step.
		GuiController gui = Hud(9);
		Engine.Step(0.02f);
		Assert.Equal(7, PlayerPrefs.GetInt("SelectLevel"));
		Assert.Equal("C", gui.objectiveText.text);
	}
}

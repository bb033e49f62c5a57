/*
 * Checks the level payout and the countdown clock. Completing a mission pays a level bonus plus a
 * time bonus into the saved coins and unlocks a later level. The clock counts down only between
 * Start and mission completion, and ends the game when it reaches zero.
 */
using UnityEngine;
using Xunit;

/// <summary>The reward (MissionComplete) and the level clock (BombDisposeTimer).</summary>
public class RewardAndClockTests : Scene
{
	[Fact]
	public void MissionCompletePaysLevelAndTimeBonusAndOpensTheNextLevel()
	{
		GuiController gui = Hud(0);
		Engine.Step(0.02f);
		BombDisposeTimer.activationTime = 23.9f;
		gui.MissionCompletePanel.SetActive(true);
		Engine.Step(0.02f);
		// A 500 mission bonus plus a 230 time bonus for 23.9 seconds left gives 730.
		Assert.Equal(730, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(("500", "230", "730"), (gui.missionBonusText.text, gui.timeBonusText.text, gui.totalScoreText.text));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level2"));

		// Turning the panel off and on pays again. From selected level 6 the bonus is 2000 and
		// Level8 unlocks, just as level 0 unlocked Level2.
		PlayerPrefs.SetInt("SelectLevel", 6);
		gui.MissionCompletePanel.SetActive(false);
		gui.MissionCompletePanel.SetActive(true);
		Assert.Equal(2000, MissionComplete.missionCompleteBonus);
		Assert.Equal(730 + 2000 + 230, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level8"));
	}

	[Fact]
	public void ClockRunsOnlyFromStartUntilTheMissionIsComplete()
	{
		GuiController gui = Hud(0);
		Engine.Run(3f);
		Assert.Equal(30f, BombDisposeTimer.activationTime);
		gui.BtnController("Start");
		Engine.Run(1f);
		Assert.Equal(29f, BombDisposeTimer.activationTime, 2);
		GuiController.missionComplete = true;
		Engine.Run(1f);
		Assert.Equal(29f, BombDisposeTimer.activationTime, 2);
	}

	[Fact]
	public void ClockRunningOutEndsTheGameWithItsReason()
	{
		GuiController gui = Hud(0);
		Engine.Run(3f);
		gui.BtnController("Start");
		Engine.Run(29.9f);
		Assert.False(GuiController.gameOver);
		Engine.Run(0.2f);
		Assert.True(GuiController.gameOver && gui.GameOverPanel.activeSelf);
		Assert.Equal("Time is up", gui.gameOverReasonText.text);
	}
}

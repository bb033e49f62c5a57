/*
 * Checks the menu and selection scripts in built scenes. These cover MenuScript's start sound, the
 * screen areas it answers and its delayed load, the dog carousel of PlayerSelection_Script with
 * its prices, purchase and popups, and the level buttons of LevelSelection_Script. Clicks go
 * through Input.click and buttons through BtnController, and loads are read back from
 * Application.loadedLevelName.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Main menu, dog selection, dog purchase, level selection and loading.</summary>
public class MenuAndSelectionTests : Scene
{
	MenuScript Menu()
	{
		GameObject menu = Go("Menu");
		menu.AddComponent<AudioSource>();
		return menu.AddComponent<MenuScript>();
	}

	[Fact]
	public void PlayLoadsGamePlayOneSecondAfterTheClickOnAnyScreen()
	{
		Screen.width = 2048;
		Screen.height = 1536;
		// The menu plays its sound once in its first step, before any click.
		AudioSource sound = Menu().GetComponent<AudioSource>();
		Engine.Step(0.02f);
		Assert.Equal(1, sound.plays);
		// The click is written as the 1536-pixel height less a top-down y of 942. After 0.9 s
		// nothing has loaded, and by 1.1 s GamePlay has.
		Input.click = new Vector2(1024f, 1536f - 942f);
		Engine.Run(0.9f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void MoreAndRateOpenTheStoreAndElsewhereDoesNothing()
	{
		Menu();
		Input.click = new Vector2(10f, 10f);
		Engine.Run(2f);
		Assert.Null(Application.openedURL ?? Application.loadedLevelName);
		// Clicks at x 297 and x 727, at the same top-down y of 644 against a height of 768, open
		// links containing "developer" and "details". The click at (10, 10) opens and loads
		// nothing over 2 s.
		Input.click = new Vector2(297f, 768f - 644f);
		Engine.Step(0.02f);
		Assert.Contains("developer", Application.openedURL);
		Input.click = new Vector2(727f, 768f - 644f);
		Engine.Step(0.02f);
		Assert.Contains("details", Application.openedURL);
	}

	PlayerSelection_Script selection;
	GameObject[] meshes;

	/// <summary>The selection scene: the dog panel, its popups, the level panel and a loading panel.</summary>
	PlayerSelection_Script Selection(int coins)
	{
		// Coins are stored before the panel is built, and one step runs before the script is
		// returned.
		PlayerPrefs.SetInt("TotalCoins", coins);
		Go("MainCamera");
		GameObject panel = Go("DogSelection");
		selection = panel.AddComponent<PlayerSelection_Script>();
		selection.playButton = Go("Play", parent: panel);
		selection.buyButton = Go("Buy", parent: panel, active: false);
		selection.BIKEMeshObjs = meshes = new[] { Go("Brown"), Go("Black"), Go("Dobermann") };
		selection.headingText = Label("Heading", panel);
		selection.speed = Label("Speed", panel);
		selection.BIKEPriceDisplayText = Label("Price", panel);
		selection.totalScore = Label("Coins", panel);
		selection.loading = Go("Loading", active: false);
		selection.loading.AddComponent<Loading_Script>();
		selection.buyPopUpSuccess = Go("BuySuccess", active: false);
		selection.buyPopUpSuccess.AddComponent<buyPopUP>().dogSelection = panel;
		selection.buyPopUpFailed = Go("BuyFailed", active: false);
		selection.levelSelection = Go("LevelSelection", active: false);
		selection.levelSelection.AddComponent<LevelSelection_Script>().loading = selection.loading;
		Engine.Step(0.02f);
		return selection;
	}

	[Fact]
	public void NextAndPreviousWrapOverThreeDogsAndOnlyTheChosenMeshShows()
	{
		// The dogs run 0 Brown, 1 Black, 2 Dobermann. One Next shows the locked Black at 3000 with
		// Buy in place of Play, and two more wrap round to Brown with Play. Previous from Brown
		// wraps to Dobermann, and Play hides every mesh.
		Selection(0).BtnController("Next");
		Engine.Step(0.02f);
		Assert.Equal(("G-Shephar Black", "Fast", "Price  :       3000$"), (selection.headingText.text, selection.speed.text, selection.BIKEPriceDisplayText.text));
		Assert.True(selection.buyButton.activeSelf && !selection.playButton.activeSelf);
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(meshes, m => m.activeSelf));
		selection.BtnController("Next");
		selection.BtnController("Next");
		Assert.Equal("G-Shephard Brown", selection.headingText.text);
		Assert.True(selection.playButton.activeSelf && !selection.buyButton.activeSelf);
		selection.BtnController("Previous");
		Engine.Step(0.02f);
		Assert.Equal("Dobermann", selection.headingText.text);
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(meshes, m => m.activeSelf));
		selection.BtnController("Play");
		Assert.DoesNotContain(meshes, m => m.activeSelf);
	}

	[Fact]
	public void EscapeAndBackLoadTheMenu()
	{
		Selection(0);
		// Escape on key up loads the menu. Clearing loadedLevelName before the step shows that
		// Back loads it again.
		Input.keysUp.Add(KeyCode.Escape);
		Engine.Step(0.02f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Selection(0).BtnController("Back");
		Application.loadedLevelName = null;
		Engine.Step(0.02f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void BuyingWithEnoughCoinsPaysUnlocksAndShowsPlay()
	{
		// With 3500 coins the Black, at 3000, is bought. Buy swaps the panel for the success
		// popup. Yes leaves 500 coins, stores isBIKE1Purchased as 1 for index 1, and brings the
		// panel back showing Play.
		Selection(3500).BtnController("Next");
		selection.BtnController("Buy");
		Assert.True(selection.buyPopUpSuccess.activeSelf);
		Assert.False(selection.gameObject.activeSelf);
		selection.buyPopUpSuccess.GetComponent<buyPopUP>().BtnController("Yes");
		Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("isBIKE1Purchased"));
		Assert.True(selection.gameObject.activeSelf && selection.playButton.activeSelf && !selection.buyButton.activeSelf);
		Assert.False(selection.buyPopUpSuccess.activeSelf);
	}

	[Fact]
	public void BuyingWithTooFewCoinsShowsTheFailureAndBuyBackReturns()
	{
		// 1000 coins fall short of 3000, so the failure popup shows. buyBack returns to the panel
		// and takes no coins.
		Selection(1000).BtnController("Next");
		selection.BtnController("Buy");
		Assert.True(selection.buyPopUpFailed.activeSelf && !selection.buyPopUpSuccess.activeSelf);
		selection.BtnController("buyBack");
		Assert.True(selection.gameObject.activeSelf && !selection.buyPopUpFailed.activeSelf);
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void OpenLevelsLoadHerdingDogAndLockedOnesDoNothing()
	{
		// Level3 without its stored flag loads nothing. Level1 stores SelectLevel 0, one below its
		// number, and loads HerdingDog on the next step. Once Level3 is stored as 1, pressing it
		// stores 2.
		Selection(0).BtnController("Play");
		Assert.True(selection.levelSelection.activeSelf);
		LevelSelection_Script levels = selection.levelSelection.GetComponent<LevelSelection_Script>();
		levels.BtnController("Level3");
		Engine.Step(0.02f);
		Assert.Null(Application.loadedLevelName);
		levels.BtnController("Level1");
		Assert.Equal(0, PlayerPrefs.GetInt("SelectLevel"));
		Engine.Step(0.02f);
		Assert.Equal("HerdingDog", Application.loadedLevelName);

		PlayerPrefs.SetInt("Level3", 1);
		Selection(0).BtnController("Play");
		selection.levelSelection.GetComponent<LevelSelection_Script>().BtnController("Level3");
		Assert.Equal(2, PlayerPrefs.GetInt("SelectLevel"));
	}
}

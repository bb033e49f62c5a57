/*
 * Runs the level UI from shared static flags. Start resets those flags and the time scale, then
 * starts TypeText. TypeText types the level's objective one character per letterPause. Update
 * refreshes texts and scores each frame and calls GameManager, which chooses panels in the order
 * pause, gameOver, missionComplete. BtnController handles buttons by name and shows loadingPanel
 * after setting LevelSelection_Script.loadedLevelName.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GuiController : MonoBehaviour {
	
	public static bool gameOver;
	public static bool pause = false;
	public static bool missionComplete;
	public GameObject[] movejoystick;
	public GameObject Sound;
	public GameObject loadingPanel;
	public GameObject ObjectivePanel;
	public GameObject GamePlayPanel;
	public GameObject PausePanel;
	public GameObject GameOverPanel;
	public GameObject MissionCompletePanel;
	public GameObject jump;
	public GameObject AlphaMsg;

	public static bool isPanelactive;
	public GameObject Player;
	public string[] message;
	public Text objectiveText;
	public Text missionBonusText;
	public Text timeBonusText;
	public Text totalScoreText;
	public Text gameOverReasonText;
	public static string strGameOverReason;
	public float letterPause = 0.1f;
	public string messageAlpha = string.Empty;
	string currentWord = string.Empty;
	bool isMissionCompleteApear;
	public static bool findkutta;
	/// <summary>
	/// Index into movejoystick of the control that is hidden when the level ends.
	/// </summary>
	public static int joystickIndex;


	
	// Use this for initialization
	void Start () {
		
		
		// Caps the stored level at 7 before TypeText uses it to index message.
		if(PlayerPrefs.GetInt("SelectLevel")>7)
		{
			PlayerPrefs.SetInt("SelectLevel",7);
		}
		
		// Restores normal time, which TypeText or the pause button may have left at 0.
		Time.timeScale = 1.0F;

		pause = false;
		
		gameOver = false;
		missionComplete = false;
		isMissionCompleteApear = false;
		

		StartCoroutine(TypeText());
		PlayerPrefs.SetInt("missionComplete",0);

	}

	void GameManager() {

		if(!Player)
		{
		Player = GameObject.FindGameObjectWithTag("Player");
		}

		if(pause) {
			PausePanel.SetActive(true);
			ObjectivePanel.SetActive(false);
			
		}
		else if(gameOver) {
			findkutta = false;
			PausePanel.SetActive(false);
			ObjectivePanel.SetActive(false);
			GamePlayPanel.SetActive(false);	
			GameOverPanel.SetActive(true);	
			movejoystick[joystickIndex].SetActive(false);
		
		}
		else if(missionComplete) {
			findkutta = false;
			movejoystick[joystickIndex].SetActive(false);
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			ObjectivePanel.SetActive(false);
			
			// GameManager runs every frame, so this flag keeps the 2.5 s delayed panel from being
			// scheduled more than once.
			if(!isMissionCompleteApear)
			{
				isMissionCompleteApear = true;
				Invoke("MissionCompleteDialogueApear",2.5f);
			}
		}
		
		else {
			
		

		}
	}

	void MissionCompleteDialogueApear()
	{
		MissionCompletePanel.SetActive(true);
	}
	
	
		IEnumerator TypeText()
	{ 
		foreach(char letter in message[PlayerPrefs.GetInt("SelectLevel")].ToCharArray()) 
		{
			currentWord+= letter;

			// Once the Start button sets ActiveObjects.activewait, typing stops changing the time
			// scale.
			if(!ActiveObjects.activewait)
			{
				// Example: with a 40-character message, time stays at 1 for letters 1 to 39 and
				// drops to 0 on the 40th, freezing play until Start.
				if(currentWord.Length == message[PlayerPrefs.GetInt("SelectLevel")].Length)
				{
					Time.timeScale = 0.0f;
				}
				else
				{
					Time.timeScale = 1.0f;
				}
			}

			yield return 0;
			
			yield return new WaitForSeconds(letterPause);
		}
		
	}
	
	void Update () {

		
		if(findkutta)
		{
			
		}

		objectiveText.text = currentWord;
		
		
		int res;
		res = (int)BombDisposeTimer.activationTime;
		
		
		// Whole seconds times 10: an activationTime of 12.7 truncates to 12 and shows 120.
		timeBonusText.text = (res*10).ToString();// 1 sec = 10 coins
		missionBonusText.text = (MissionComplete.missionCompleteBonus).ToString();
		totalScoreText.text = (PlayerPrefs.GetInt("TotalCoins")).ToString();
		gameOverReasonText.text = strGameOverReason;
		
		GameManager();
	}
	
	public void BtnController(string btnName)
	{
		 // pause button
		if(GameObject.Find("GamePlayPanel") && btnName == "Pause") {
			
			GamePlayPanel.SetActive(false);
			PausePanel.SetActive(true);
			findkutta = false;
			pause = true;
			Time.timeScale = 0.0f;
		}
		// GameObject.Find returns only active objects, so each block runs only while its panel is
		// showing.
		if(GameObject.Find("ObjectivePanel") && btnName == "Start") {
			
			SniffingDetection.timerStart = true;
			Time.timeScale = 1.0f;
			ActiveObjects.activewait = true;
			findkutta = true;
			ObjectivePanel.SetActive(false);
			// Above level 0, Destination-tagged objects are detached from their parents and no
			// longer follow them.
			if(PlayerPrefs.GetInt("SelectLevel")>0)
			{
			GameObject[] destinations = GameObject.FindGameObjectsWithTag("Destination");
			for(int i=0;i<destinations.Length;i++)
			{
				destinations[i].transform.parent = null;
			}
			}
		}

		

		// Restart the level when gameover
		
		if(GameObject.Find("GameOverPanel")) {

		// Restart and Next name HerdingDog and Menu names Selection as the scene to load, before
		// loadingPanel is shown.
		if(btnName == "Restart") {
			
			Time.timeScale = 1.0f;
			LevelSelection_Script.loadedLevelName = "HerdingDog";
			loadingPanel.SetActive(true);
		} else if(btnName == "Menu") {
			
			LevelSelection_Script.loadedLevelName = "Selection";
			loadingPanel.SetActive(true);
		}
		}
		
		// resume the game, restart the game
		
		if(GameObject.Find("PausePanel")) {
	
		if(btnName == "Resume") {
			pause = false;
			findkutta = true;
			GamePlayPanel.SetActive(true);
			PausePanel.SetActive(false);
			
			Time.timeScale = 1.0F;
		} else if(btnName == "Restart") {
			Time.timeScale = 1.0f;
			LevelSelection_Script.loadedLevelName = "HerdingDog";
			loadingPanel.SetActive(true);
		} else if(btnName == "Menu") {
			Time.timeScale = 1.0f;
			LevelSelection_Script.loadedLevelName = "Selection";
			loadingPanel.SetActive(true);
		}
		}
		
		// next level, restart level in the mission complete panel
		
		if(GameObject.Find("MissionCompletePanel")) {
		
		if(btnName == "Next") {
			Time.timeScale = 1.0f;
			LevelSelection_Script.loadedLevelName = "HerdingDog";
			loadingPanel.SetActive(true);
		} else if(btnName == "Menu") {
			LevelSelection_Script.loadedLevelName = "Selection";
			loadingPanel.SetActive(true);
			
		}
		}
		
		
	}
}

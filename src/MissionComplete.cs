/*
 * Pays the level's reward and unlocks the next level each time this object is enabled. TotalCoins
 * in PlayerPrefs gains the level bonus plus 10 coins per whole second of
 * BombDisposeTimer.activationTime. missionCompleteBonus is left for GuiController to display.
 */
using UnityEngine;

public class MissionComplete : MonoBehaviour {

	/// <summary>
	/// Reset on every enable, so a level outside 0–11 adds no coins at all and shows 0.
	/// </summary>
	public static int missionCompleteBonus;
	
	void OnEnable () {
		
		missionCompleteBonus = 0;
		int res;
		
		res = (int)BombDisposeTimer.activationTime;
		
		// Level 0 pays 500, 1 pays 1000, 2 pays 1500, and 3 to 11 pay 2000. Example: level 2 with
		// activationTime 30.9 adds 1500 + 300 = 1800.
		if(PlayerPrefs.GetInt("SelectLevel") == 0) {
			missionCompleteBonus = 500;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 1) {
			missionCompleteBonus = 1000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 2) {
			missionCompleteBonus = 1500;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 3) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 4) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 5) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 6) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 7) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 8) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 9) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 10) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		} else if(PlayerPrefs.GetInt("SelectLevel") == 11) {
			missionCompleteBonus = 2000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus  + (res*10));
		}
		
		// Example: at level 3 this stores SelectLevel 4, then sets Level5 to 1, because the key is
		// built from the raised value. GuiController.Start later caps SelectLevel at 7.
		if(PlayerPrefs.GetInt("SelectLevel") < 12)
		{
			PlayerPrefs.SetInt("SelectLevel",PlayerPrefs.GetInt("SelectLevel")+1);
			PlayerPrefs.SetInt("Level"+(PlayerPrefs.GetInt("SelectLevel")+1),1);
			
		}
	}
}

using UnityEngine;

/// <summary>
/// The purchase popup. "Yes" pays BIKECost and stores the dog at PlayerSelection_Script.BIKEIndex
/// as owned; "Yes" and "No" then close the popup and show the dog selection again.
/// </summary>
public class buyPopUP : MonoBehaviour {

	public static int BIKECost;
	public GameObject dogSelection;

	public void BtnController(string btnName)
	{
		if(btnName == "Yes")
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - BIKECost);
			PlayerPrefs.SetInt("isBIKE" + PlayerSelection_Script.BIKEIndex + "Purchased", 1);
		}
		gameObject.SetActive(false);
		dogSelection.SetActive(true);
	}
}

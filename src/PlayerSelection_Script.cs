/*
 * Runs a selection screen that steps through mesh objects using a shared static index and shows
 * one of them with its heading, speed and price. It also shows either a play button or a buy
 * button. UI buttons call BtnController by name. Next and Previous wrap the index and refresh the
 * labels. Buy compares the saved TotalCoins with the current entry's price and opens a success or
 * failure pop-up. Ownership comes from PlayerPrefs keys built from the index. Update re-shows the
 * mesh for the current index every frame, and OnDisable hides all three meshes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PlayerSelection_Script : MonoBehaviour
{
    /// <summary>
    /// Static, so the chosen entry is kept when this object is disabled and re-enabled, and every
    /// instance shares it; 0 is the free entry.
    /// </summary>
    public static int BIKEIndex = 0;
    public GameObject buyButton;
    public GameObject playButton;
    public GameObject dogSelection;
    public GameObject buyPopUpSuccess;
    public GameObject buyPopUpFailed;
    public GameObject levelSelection;
    public GameObject MyCamera;
    public string animation_name;

    /// <summary>
    /// Update and OnDisable address entries 0, 1 and 2 directly, so the array needs at least three
    /// elements.
    /// </summary>
    public GameObject[] BIKEMeshObjs;
	public Text BIKEPriceDisplayText, headingText, totalScore,speed;
    public GameObject loading;

    void Start()
    {
        // Puts game time back to normal speed, so timed behaviour runs on this screen whatever
        // timeScale was before.
        Time.timeScale = 1f; 
    }

    void OnEnable()
    {
        // Overwrites any assigned reference with this object; Update, the buy flow and the buyBack
        // button all toggle it.
        dogSelection = gameObject;
        // Entry 0 is free, so its buttons are left in whatever state they already had.
        if (BIKEIndex == 0)
        {
            return;
        }
        // Ownership is a saved int of 1 under a key built from the index; index 2, for example,
        // reads "isBIKE2Purchased". A missing key counts as 0, meaning not owned.
        if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased", 0) == 1)
        {
            playButton.SetActive(true);
            buyButton.SetActive(false);
        }
        else
        {
            buyButton.SetActive(true);
            playButton.SetActive(false);
        }

        switch (BIKEIndex)
        {
            case 0:
                animation_name = "dog1";
                break;

            case 1:
                animation_name = "dog2";
            break;
            case 2:
                animation_name = "dog3";
            break;
        }
    }
   
    void Update()
    {
        // Refreshed every frame, so any change to the saved TotalCoins shows without another call.
        totalScore.text = PlayerPrefs.GetInt("TotalCoins") + "$";
        // Escape does the same two final steps as the Back button: it sets the shared level name
        // to "Menu" and shows the loading object.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            LevelSelection_Script.loadedLevelName = "Menu";
            loading.SetActive(true);
        }
        Debug.Log(dogSelection.activeSelf);
        // Applied every frame, so the visible mesh follows BIKEIndex even when the index is
        // changed elsewhere; an index outside 0 to 2 leaves the meshes unchanged.
        if (dogSelection.activeSelf)
        {
            switch (BIKEIndex)
            {
                case 0:
                BIKEMeshObjs[0].SetActive(true);
                BIKEMeshObjs[1].SetActive(false);
                BIKEMeshObjs[2].SetActive(false);
                break;
                case 1:
                BIKEMeshObjs[0].SetActive(false);
                BIKEMeshObjs[1].SetActive(true);
                BIKEMeshObjs[2].SetActive(false);
                break;
                case 2:
                BIKEMeshObjs[0].SetActive(false);
                BIKEMeshObjs[1].SetActive(false);
                BIKEMeshObjs[2].SetActive(true);
                break;
            }
        }
        else
        {
            BIKEMeshObjs[0].SetActive(false);
            BIKEMeshObjs[1].SetActive(false);
            BIKEMeshObjs[2].SetActive(false);
        }
    }



    /// <summary>
    /// Single entry point for UI buttons, which pass their name as a string; a name that matches no
    /// case does nothing.
    /// </summary>
    public void BtnController(string btnName)
    {
        switch (btnName)
        {
            case "Next":
                showNextBIKE();
                break;

            case "Previous":
                showPreviousBIKE();
                break;

            // Disabling this object also runs OnDisable, which hides the meshes while level
            // selection is shown.
            case "Play":
                levelSelection.SetActive(true);
                gameObject.SetActive(false);
                break;
            case "Buy":
                purchaseBIKEs();
                break;
            // Closes the failure pop-up and re-enables this screen, which runs OnEnable again and
            // refreshes the buttons.
            case "buyBack":
                buyPopUpFailed.SetActive(false);
                dogSelection.SetActive(true);
                break;

            case "Back":
                gameObject.SetActive(false);
                // Places the object named MainCamera at a fixed position and facing before the
                // menu loads; each Find needs that object to exist, or accessing transform throws.
                GameObject.Find("MainCamera").transform.position = new Vector3(3.7f, 18f, 51.6f);
                GameObject.Find("MainCamera").transform.eulerAngles = new Vector3(0f, 180f, 0f);
                LevelSelection_Script.loadedLevelName = "Menu";
                loading.SetActive(true);
			break;
        }
    }

    void showNextBIKE()
    {
        // Example with three meshes: index 2 becomes 3, which is greater than Length - 1 = 2, so
        // it wraps to 0.
        BIKEIndex++;

        if (BIKEIndex > BIKEMeshObjs.Length - 1)
            BIKEIndex = 0;

        for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++)
        {
        }

        // Only the new mesh is turned on here; Update hides the others on the next frame.
        BIKEMeshObjs[BIKEIndex].SetActive(true);
        showBIKEINFO();
    }

    void showPreviousBIKE()
    {
        BIKEIndex--;

        // Example: from 0 the index becomes -1 and wraps to Length - 1, the last entry.
        if (BIKEIndex < 0)
            BIKEIndex = BIKEMeshObjs.Length - 1;

        for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++)
        {
        }

        BIKEMeshObjs[BIKEIndex].SetActive(true);
        showBIKEINFO();
    }

    /// <summary>
    /// Sets the labels, animation_name and buttons for the current index. Entry 0 is always
    /// playable; entries 1 and 2 show Play only when their purchase key is 1.
    /// </summary>
    void showBIKEINFO()
    {
        switch (BIKEIndex)
        {
            case 0:
                animation_name = "dog1";
            headingText.text = "G-Shephard Brown";
			speed.text = "Medum";
			BIKEPriceDisplayText.text = "Price  :       Free ";
                playButton.SetActive(true);
                buyButton.SetActive(false);
                break;

            case 1:
                animation_name = "dog2";
                headingText.text = "G-Shephar Black";
			speed.text = "Fast";
			BIKEPriceDisplayText.text = "Price  :       3000$";
                if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased", 0) == 1)
                {
                    playButton.SetActive(true);
                    buyButton.SetActive(false);
                }
                else
                {
                    buyButton.SetActive(true);
                    playButton.SetActive(false);
                }
                break;

            case 2:
                animation_name = "dog3";
                headingText.text = "Dobermann";
			speed.text = "Fastest";
			BIKEPriceDisplayText.text = "Price  :       5000$ ";
                if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased", 0) == 1)
                {
                    playButton.SetActive(true);
                    buyButton.SetActive(false);
                }
                else
                {
                    buyButton.SetActive(true);
                    playButton.SetActive(false);
                }
                break;

           
        }
    }



    /// <summary>
    /// Compares TotalCoins with the current entry's price. On success it hands the price to
    /// buyPopUP.BIKECost and shows the success pop-up; otherwise it shows the failure pop-up. In
    /// both cases it hides this screen, and no coins are deducted here. Example: index 1 with 2500
    /// coins fails the 3000 check.
    /// </summary>
    void purchaseBIKEs()
    {
        Debug.Log("purchaseDog Index:" + BIKEIndex);

        switch (BIKEIndex)
        {
            case 1:
                if (PlayerPrefs.GetInt("TotalCoins") >= 3000)
                {
                    buyPopUP.BIKECost = 3000;
                    buyPopUpSuccess.SetActive(true);
                    dogSelection.SetActive(false);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                    dogSelection.SetActive(false);
                }
                break;

            case 2:
                if (PlayerPrefs.GetInt("TotalCoins") >= 5000)
                {
                    buyPopUP.BIKECost = 5000;
                    buyPopUpSuccess.SetActive(true);
                    dogSelection.SetActive(false);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                    dogSelection.SetActive(false);
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("TotalCoins") >= 10000)
                {
                    buyPopUP.BIKECost = 10000;
                    buyPopUpSuccess.SetActive(true);
                    dogSelection.SetActive(false);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                    dogSelection.SetActive(false);
                }
                break;
        }

    }
    /// <summary>
    /// Hides all three meshes whenever this screen is turned off, so none stay visible behind level
    /// selection or a pop-up.
    /// </summary>
    void OnDisable()
    {
        BIKEMeshObjs[0].SetActive(false);
        BIKEMeshObjs[1].SetActive(false);
        BIKEMeshObjs[2].SetActive(false);
    }
}

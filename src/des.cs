/*
 * On start, unless the message is already showing, adds 10 to the shared collected-coin count and
 * shows a "+ 10" message; the object destroys itself half a second later.
 */
using UnityEngine;

public class des : MonoBehaviour {
	public TextMesh coinMessageTextDeath;
	public GameObject messageParentDeath;
	public int a;
	// Use this for initialization
	void Start () 
	{
		showCoinAwardMessageDeath ();
		Destroy (gameObject, .5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void showCoinAwardMessageDeath()
	{
		if (messageParentDeath.activeSelf)
		{
			return;
		}

		coinMessageTextDeath.text = "+ "+10;
		GamePlayController.collectedCoinsCounts += 10;
		messageParentDeath.SetActive (true);
	}
}

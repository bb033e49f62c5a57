using UnityEngine;

/// <summary>
/// activewait is set by the objective's Start button. It is static, so Start clears it on every
/// scene load and the next objective freezes the game again.
/// </summary>
public class ActiveObjects : MonoBehaviour {

	public static bool activewait;

	void Start () {
		activewait = false;
	}
}

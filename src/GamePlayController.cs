/*
 * Keeps collectedCoinsCounts static, so its value outlives scene loads.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour {

	public static int collectedCoinsCounts;
}

/*
 * doublescore is static, so it is read without any score instance.
 */
using UnityEngine;

public class score : MonoBehaviour {

	public static bool doublescore;
}

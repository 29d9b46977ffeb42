/*
 * A static flag stays true from gear contact starting until it ends.
 */
using UnityEngine;
public class LandingGearCollision : MonoBehaviour {

	public static bool backLandDone = false;

	void OnCollisionEnter () {
		backLandDone = true;
	}

	void OnCollisionExit () {
		backLandDone = false;
	}
}

/*
 * Awake publishes the component as the static instance, and each Show method overwrites the help
 * text with one landing gear hint.
 */
using UnityEngine;
using UnityEngine.UI;
public class HelpManager : MonoBehaviour {

	void Awake () {
		instance = this;
	}
	public static HelpManager instance = null;
	public Text helpText;

	public void ShowGearHelp () {
		helpText.text = "Raise the landing gear";
	}

	public void ShowGearEngageHelp () {
		helpText.text = "Lower the landing gear";
	}
}

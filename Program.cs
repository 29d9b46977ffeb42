/*
 * Drives InGameController from the console: arguments pick the scene and plane, components on bare
 * objects fill its fields, and Awake and Start are sent once in Unity's order. Each input line is
 * then parsed as a command (a frame sets the clock and flight values before FixedUpdate) and
 * answered with one line of HUD state.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Aeroplane;

// Makes float.Parse accept "0.8" and makes numbers print with dots, whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// A second argument, e.g. "Level1 1", stores plane 1 as selected before the controller's Awake and
// Start run.
if (args.Length > 1)
	PlayerPrefs.SetInt(GameEnums.PlaneSelected, int.Parse(args[1]));
SceneManager.LoadScene(args.Length > 0 ? args[0] : "Level1");

Camera.main = Add<Camera>();
Camera.main.gameObject.AddComponent<SmoothFollow>().enabled = false;
HelpManager help = Add<HelpManager>();
help.helpText = Add<Text>();
LandingGearCollision gear = Add<LandingGearCollision>();
AeroplaneController plane = Add<AeroplaneController>();
InGameController game = Add<InGameController>();
game.Planes = new[] { Hidden(), Hidden() };
game._altitude_scroll = Add<Scrollbar>();
game._altitude_scroll.gameObject.AddComponent<Image>();
game._altitude_text = Add<Text>();
game._altitude_slider = Add<Slider>();
game.SpeedNeedle = Add<Image>();
game.isGearBtn = Add<Toggle>();
game._throttleScroll = Add<Scrollbar>();
game.WarningTxt = Add<Text>().gameObject;
game.Brakes = Hidden();
game.pausePopUp = Hidden();
game.LevelCompleteOBJ = Hidden();
game.LevelFailOBJ = Hidden();
game.LC_Score = Add<Text>(); game.LC_Bonus = Add<Text>(); game.LC_Total = Add<Text>();
game.LF_Score = Add<Text>(); game.LF_Bonus = Add<Text>(); game.LF_Total = Add<Text>();
game.time_val = Add<Text>();
game.level_time = 120;

// Help and plane wake first so that their static instance fields are set before the controller
// wakes and starts.
help.SendMessage("Awake");
plane.SendMessage("Awake");
game.SendMessage("Awake");
game.SendMessage("Start");
Console.WriteLine($"plane {Array.FindIndex(game.Planes, p => p.activeSelf)} flies | camera follows {Camera.main.GetComponent<SmoothFollow>().enabled}");

string line;
while ((line = Console.ReadLine()) != null) {
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// A blank line or a missing argument throws IndexOutOfRange and a bad number throws Format;
	// both skip the command but still print the HUD line, and an unknown command matches no case.
	try {
		switch (word[0]) {
		// Ignored while timeScale is 0; e.g. "frame 30 10 5 0" sets time 30, altitude 10, speed 5
		// and pitch 0.
		case "frame" when Time.timeScale > 0:
			(Time.time, plane.Altitude, plane.ForwardSpeed, plane.PitchAngle) = (float.Parse(word[1]), float.Parse(word[2]), float.Parse(word[3]), float.Parse(word[4]));
			game.SendMessage("FixedUpdate");
			break;
		case "click": game.OnButtonClick(word[1]); break;
		case "throttle": game._throttleScroll.value = float.Parse(word[1]); break;
		case "brake": game.ApplyBrakes(word[1] == "on"); break;
		case "gear": game.isGearBtn.isOn = word[1] == "on"; break;
		case "touch": gear.SendMessage("OnCollisionEnter"); break;
		case "lift": gear.SendMessage("OnCollisionExit"); break;
		case "complete":
			game.Score = int.Parse(word[1]);
			game.Bonus = int.Parse(word[2]);
			game.LevelComplete();
			break;
		case "fail":
			game.Score = int.Parse(word[1]);
			game.LevelFail();
			break;
		}
	} catch (Exception e) when (e is IndexOutOfRangeException or FormatException) {
	}
	Console.WriteLine($"{game.time_val.text} | {game._altitude_text.text} | needle {game.SpeedNeedle.rectTransform.rotation.z}"
		+ $" | throttle {game._throttleScroll.value} | {(game.WarningTxt.activeSelf ? game.WarningTxt.GetComponent<Text>().text : "")}"
		+ $" | {help.helpText.text} | brakes {game.Brakes.activeSelf} | pause {game.pausePopUp.activeSelf}"
		+ $" | complete {(game.LevelCompleteOBJ.activeSelf ? game.LC_Total.text : "-")} | fail {(game.LevelFailOBJ.activeSelf ? game.LF_Total.text : "-")}"
		+ $" | coins {PlayerPrefs.GetInt(GameEnums.TotalCoins)} | scene {SceneManager.GetActiveScene().name} then {GameEnums.sSceneToBeLoaded}");
}

// Each component gets its own object, so GetComponent on it finds only itself.
static T Add<T> () where T : Component, new() => new GameObject().AddComponent<T>();

static GameObject Hidden () {
	GameObject hidden = new GameObject();
	hidden.SetActive(false);
	return hidden;
}

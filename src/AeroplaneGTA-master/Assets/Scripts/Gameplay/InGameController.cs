/*
 * Drives the in-flight HUD and level flow for a plane scene, acting as a static singleton that
 * other scripts reach through instance. Each FixedUpdate it reads the active AeroplaneController
 * to update the altitude bars, the speed needle and the warnings, and it counts the level timer
 * down. UI buttons route through OnButtonClick to pause, resume or load scenes through the Loading
 * scene. LevelComplete and LevelFail fill the result panels and add the earned total to the saved
 * coin count.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Holoville.HOTween;
using UnityStandardAssets.Vehicles.Aeroplane;
public class InGameController : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		instance = this;
		// The saved value is used directly as an index into Planes, so it must be below
		// Planes.Length. With no saved choice, the first plane is shown.
		if (PlayerPrefs.HasKey(GameEnums.PlaneSelected)) {
			Planes[PlayerPrefs.GetInt(GameEnums.PlaneSelected)].SetActive(true);
		} else {
			Planes[0].SetActive(true);
		}
	}
	public static InGameController instance = null;
	public Scrollbar _altitude_scroll;
	public Text _altitude_text;
	public Image SpeedNeedle;
	public Slider _altitude_slider;
	public Slider _pitch_slider;
	public Toggle isGearBtn;
	public Scrollbar _throttleScroll;
	public bool isGameOver = false; 
	public GameObject LevelFailOBJ;
	public GameObject LevelCompleteOBJ;
	public GameObject[] Planes;
	public GameObject Brakes;
	public GameObject Gear;

	public Text LC_Score;
	public Text LC_Bonus;
	public Text LC_Total;

	public Text LF_Score;
	public Text LF_Bonus;
	public Text LF_Total;

	int start_time;
	int current_time;
	public int level_time;
	int temp_time;
	public GameObject dropBtn;
	public GameObject WarningTxt;
	// Use this for initialization
	void Start () {
		start_time = (int)Time.time;
		Camera.main.GetComponent<SmoothFollow> ().enabled = true;
	}

	void ShowAds()
	{
	}
	int min; 
	int sec;
	public Text time_val;
	void FixedUpdate () {
		if(AeroplaneController.instance){
			// Altitude is divided by 500 to get a 0 to 1 bar value, so an altitude of 250 fills
			// the bar halfway.
			_altitude_scroll.value = AeroplaneController.instance.Altitude / 500;
			_altitude_scroll.gameObject.GetComponent<Image>().fillAmount = _altitude_scroll.value ;
			_altitude_text.text = ((AeroplaneController.instance.Altitude*10).ToString("00.00") )+ " m";
			_altitude_slider.value = AeroplaneController.instance.Altitude / 500;
			SpeedNeedle.rectTransform.rotation = new Quaternion(0,0,-AeroplaneController.instance.ForwardSpeed *4,180);
		}

		if (isBraking) {
			_throttleScroll.value = 0;
		}
		if(AeroplaneController.instance && AeroplaneController.instance.Altitude > (AeroplaneController.instance.PlaneHeightLimit - 100) )
		{
			WarningTxt.GetComponent<Text>().text = "Warning: Too High!";
			// Blinks the warning: it is shown during even whole seconds of game time and hidden
			// during odd ones.
			WarningTxt.SetActive(((int)Time.time % 2 == 0)?true:false);
		}
		else if(AeroplaneController.instance && AeroplaneController.instance.Altitude < 100  && AeroplaneController.instance.PitchAngle > 0.1f)
		{
			WarningTxt.GetComponent<Text>().text = "Impact Warning!";
			WarningTxt.SetActive(true);
		}
		else
			WarningTxt.SetActive(false);

		// The two gear hints use opposite conditions around an altitude of 45, so at most one of
		// them fires in a frame.
		if(AeroplaneController.instance && AeroplaneController.instance.Altitude >45&&isGearBtn.isOn && HelpManager.instance ){
			HelpManager.instance.ShowGearHelp();
		}

		if(AeroplaneController.instance && AeroplaneController.instance.Altitude <45 && !isGearBtn.isOn && HelpManager.instance){
			HelpManager.instance.ShowGearEngageHelp();
		}

		if (LandingGearCollision.backLandDone) {
			Brakes.SetActive(true);
		} else {
			Brakes.SetActive(false);
		}



		if (!isGameOver) {
			if(SceneManager.GetActiveScene().name != "Endless")
			{
				
				// Remaining time is the level length minus the whole seconds since Start. With
				// level_time 125 and 5 seconds elapsed, this gives 120, shown as 02:00. In the
				// Endless scene, min and sec are not updated, so the label keeps its last values.
				temp_time	=	level_time - ((int)Time.time - start_time);
				min 		= 	temp_time/60;
				sec 		= 	temp_time%60;

				if (level_time-((int)Time.time-start_time)<=0 )
				{
					LevelFail();
					// Setting the flag stops the countdown, so LevelFail runs only once from here.
					isGameOver = true;

				}
			}
		}
		time_val.text = min.ToString("00")+":"+sec.ToString("00");
	}
	public GameObject pausePopUp;
	public void OnButtonClick(string str)
	{
		switch (str) {
		case "home":
			GameEnums.sSceneToBeLoaded = "Menu";
			SceneManager.LoadScene ("Loading");
			break;
		case "retry":
			GameEnums.sSceneToBeLoaded = "Upgrade";
			SceneManager.LoadScene("Loading");
			break;
		case "next":
			GameEnums.sSceneToBeLoaded = "Upgrade";
			SceneManager.LoadScene("Loading");
			break;
		case "phome":
			// Time.timeScale stays in effect after a scene load, so the pause-menu actions reset
			// it to 1 before leaving or resuming.
			Time.timeScale = 1;
			GameEnums.sSceneToBeLoaded = "Menu";
			SceneManager.LoadScene ("Loading");
			break;
		case "pretry":
			Time.timeScale = 1;
			GameEnums.sSceneToBeLoaded = SceneManager.GetActiveScene().name;
			SceneManager.LoadScene ("Loading");
			break;
		case "presume":
			Time.timeScale = 1;
			pausePopUp.SetActive (false);
			break;
		case "pclose":
			Time.timeScale = 1;
			pausePopUp.SetActive (false);
			break;
		case "pause":
			// A time scale of 0 freezes time-based updates, including FixedUpdate, while the pause
			// popup is open.
			Time.timeScale = 0;
			pausePopUp.SetActive (true);
			break;
		}
	}
	public bool isBraking;



	public void ApplyBrakes(bool isbrake)
	{
		// While this is true, FixedUpdate sets the throttle bar to 0 on every step.
		isBraking = isbrake;
	}

	public void BrakeForced()
	{
		isBraking = true;
	}

	public void CheckForGear(){

	}
	public int Bonus,Total,Score;
	static Dictionary<string,int> bd;
	public void LevelComplete()
	{
		// Score 300 with Bonus 50 gives a Total of 350, which is added to the saved coin total.
		Total = Bonus+Score;
		LC_Total.text = Total.ToString();
		LC_Bonus.text = Bonus.ToString();
		LC_Score.text = Score.ToString();
		PlayerPrefs.SetInt (GameEnums.TotalCoins, (PlayerPrefs.GetInt (GameEnums.TotalCoins) + Total));
		LevelCompleteOBJ.SetActive (true);
		Invoke ("ShowAds", 1f);
	}

	public void LevelFail()
	{
		LevelFailOBJ.SetActive (true);
		// A failed level discards any bonus, so only the score is added to the saved coins.
		Bonus = 0;
		Total = Score;
		LF_Total.text = Total.ToString();
		LF_Bonus.text = Bonus.ToString();
		LF_Score.text = Score.ToString();
		PlayerPrefs.SetInt (GameEnums.TotalCoins, (PlayerPrefs.GetInt (GameEnums.TotalCoins) + Total));
		Invoke ("ShowAds", 1f);
	}
}

/*
 * Runs a timed free draw. Each frame it measures the time since a start time saved as a string in
 * PlayerPrefs, and shows either the draw button or a mm:ss countdown to _CountMin minutes.
 * GachaGet saves the current time as the new start, which restarts the countdown. If any stored
 * item count is above ItemMax, the draw is hidden and the label shows MAX.
 */
using UnityEngine;
using System;

public class GachaCtrl : MonoBehaviour {
	string AddStartTimeStr = "4/29/2016 7:03:14 PM";
	DateTime AddStartTime;
	DateTime AddElapseTime;
	DateTime AddStartTimeReset;
	public UILabel MinuteText;

	public GameObject Gacha_On;
	public GameObject Gacha_Off;

	public GameObject Timer;
	public GameObject GachaCheck;

	public float _CountMin;
	int SecValue;

	float timer;
	float timeSix = 60;

	int _GachaOn; // 0 : _GachaOn/ 1 : _GachaOff

	int ItemMax = 1000;
	int curShield;
	int curCoin;
	int curSight;
	int curCharge;

	public GameObject Gacha_Window;
	TweenScale Gacha_WindowTween;

	void Awake(){
		// The saved start time replaces the default field value. An empty saved value is turned
		// back into the default.
		AddStartTimeStr = PlayerPrefs.GetString("ADDSTARTTIME", AddStartTimeStr);
		if (string.IsNullOrEmpty(AddStartTimeStr)) AddStartTimeStr = "4/29/2016 7:03:14 PM";
	}

	void Start () {
		Gacha_WindowTween = Gacha_Window.GetComponent<TweenScale> ();
		Gacha_WindowTween.PlayReverse ();
	}

	void Update () {
		// Re-read each frame so a reset from GachaGet shows up at once; an empty value falls back
		// to a fixed past start time in the current culture, which makes the draw available.
		AddStartTimeStr = PlayerPrefs.GetString("ADDSTARTTIME");
		if (string.IsNullOrEmpty(AddStartTimeStr)) AddStartTimeStr = new DateTime(2016, 4, 29, 19, 3, 14).ToString();

		// The string is parsed with the current culture. This matches how GachaGet writes it with
		// DateTime.ToString.
		DateTime _AddStartTime = Convert.ToDateTime(AddStartTimeStr);			
		DateTime _AddElapseTime = DateTime.Now;							

		TimeSpan pasttime = _AddElapseTime - _AddStartTime;

		float pastsecTimer = (float)pasttime.TotalSeconds;
		float pastminTimer = (float)pasttime.TotalMinutes;

		if (pasttime.TotalMinutes >= _CountMin) {
			GachaChecker (0);
		}
		if (pasttime.TotalMinutes < _CountMin) {

			// With _CountMin 30 and 90.5 seconds passed, minutes = floor(28.49) = 28. Total
			// seconds = floor(1709.5) = 1709, and 1709 − 28·60 = 29, so the label reads "28:29".
			int pastminTimerInt = Mathf.FloorToInt (_CountMin - pastminTimer);
			int pastsecTimerInt = Mathf.FloorToInt (_CountMin *60 - pastsecTimer);
			int pastsecTimerIntConvert = pastsecTimerInt - (pastminTimerInt*60);

			string countValueTime = string.Format("{0:00}:{1:00}", pastminTimerInt, pastsecTimerIntConvert);
			MinuteText.text = countValueTime;
			GachaChecker (1);
		}
	}

	void GachaChecker(int _GachaOn){

		curShield = PlayerPrefs.GetInt ("SHIELD");
		curCoin = PlayerPrefs.GetInt ("COIN");
		curSight = PlayerPrefs.GetInt ("SIGHT");
		curCharge = PlayerPrefs.GetInt ("CHARGE");
		// All four counts must be at most 1000 for the draw or the timer to show. One count above
		// that turns both off.
		if (curShield <= ItemMax && curCoin <= ItemMax && curSight <= ItemMax && curCharge <= ItemMax) {
			if (_GachaOn == 0) {	// gacha
				Timer.SetActive (false);
				GachaCheck.SetActive (true);

				Gacha_On.SetActive (true);
				Gacha_Off.SetActive (false);

				MinuteText.text = string.Empty.ToString();
			}
			if (_GachaOn == 1) {	// timer
				Timer.SetActive (true);
				GachaCheck.SetActive (false);

				Gacha_On.SetActive (false);
				Gacha_Off.SetActive (true);
			}
		} else {
			Timer.SetActive (false);
			GachaCheck.SetActive (false);

			Gacha_On.SetActive (false);
			Gacha_Off.SetActive (true);
			MinuteText.text = ("MAX").ToString();
		}

	}


	/// <summary>
	/// Saving now as the start time makes the next Update find less than _CountMin minutes passed,
	/// which brings the countdown back.
	/// </summary>
	public void GachaGet(){
		DateTime AddStartTimeReset = DateTime.Now;					
		string AddStartTimeResetConvert = AddStartTimeReset.ToString();		

		PlayerPrefs.SetString("ADDSTARTTIME", AddStartTimeResetConvert);	

		GachaChecker (1);
		timer = 0;					
	}
}

/*
 * Tracks how close a saved total score is to the next character draw, and runs that draw.
 * GachaCharGradeCheck reads the grade (0–3) from PlayerPrefs and fills the gauge against that
 * grade's threshold of 80, 120, 240 or 360. TotalScoreCheck starts a draw once the score reaches
 * the threshold. The draw coroutine resets the score, rolls a number, gives either a character
 * through SelectChar or coins through GachaGo, and then moves the grade up. Score and grade are
 * kept only in PlayerPrefs and are read again on each call.
 */
using UnityEngine;
using System.Collections;
using System;

public class GachaCharCtrl : MonoBehaviour {
	SoundMgr soundMgr;

	int curMoney;
	public UILabel curCoinText;

	UISlider totalScoreGage;
	public GameObject totalScoreGagebar;
	int _needTotalScore;
	int _currentTotalScore;

	public GameObject GachaChar_On;
	public GameObject GachaChar_Off;
	public GameObject GachaChaCheck;

	public GameObject LabelPresent;
	public GameObject LabelPercent;

	int intA;

	int _TotalScore;
	int _TotalScoreGrade;

	int RangeTo;

	SelectChar _SelectChar;
	GachaGo _GachaGo;

	void Awake () {
		soundMgr = SoundMgr.instance;

		_SelectChar = GameObject.Find("Markers_Char").GetComponent<SelectChar>();
		_GachaGo = GameObject.Find("GachaCtrl").GetComponent<GachaGo>();

		totalScoreGage = totalScoreGagebar.GetComponent<UISlider> ();

		GachaChar_On.SetActive (false);
		GachaChar_Off.SetActive (true);

		_TotalScore = PlayerPrefs.GetInt("TotalScore");
		_TotalScoreGrade = PlayerPrefs.GetInt("TotalScoreGrade");
	}

	void Start () {
		GachaCharGradeCheck();
	}

	public void GachaCharGradeCheck(){
		_TotalScore = PlayerPrefs.GetInt("TotalScore");
		_TotalScoreGrade = PlayerPrefs.GetInt("TotalScoreGrade");

		// A grade outside 0–3 matches no branch, so the gauge and the on/off objects keep their
		// last state.
		if (_TotalScoreGrade == 0) {
			TotalScoreBarValue (80);
		}
		if (_TotalScoreGrade == 1) {
			TotalScoreBarValue (120);
		}
		if (_TotalScoreGrade == 2) {
			TotalScoreBarValue (240);
		}
		if (_TotalScoreGrade == 3) {
			TotalScoreBarValue (360);
		}
	}

	public void TotalScoreCheck(){
		_TotalScore = PlayerPrefs.GetInt("TotalScore");
		_TotalScoreGrade = PlayerPrefs.GetInt("TotalScoreGrade");

		// Each grade passes its own roll size to GachaCharGo: 1, 6, 12 or 19.
		if (_TotalScoreGrade == 0) {
			if (_TotalScore >= 80) {
				int RangeTo = 1;
				GachaCharGo(RangeTo);
			}
		}
		if (_TotalScoreGrade == 1) {
			if (_TotalScore >= 120) {
				int RangeTo = 6;
				GachaCharGo (RangeTo);
			}
		}
		if (_TotalScoreGrade == 2) {
			if (_TotalScore >= 240) {
				int RangeTo = 12;
				GachaCharGo (RangeTo);
			}
		}
		if (_TotalScoreGrade == 3) {
			if (_TotalScore >= 360) {
				int RangeTo = 19;
				GachaCharGo (RangeTo);
			}
		} else {
			
		}
	}
	/// <summary>
	/// The parameter hides the field of the same name, so only the argument is used here.
	/// </summary>
	void TotalScoreBarValue(int _needTotalScore){
		_TotalScore = PlayerPrefs.GetInt ("TotalScore");

		float _currentTotalScoreFloat = _TotalScore;
		float _needTotalScoreFloat = _needTotalScore;

		// With a score of 60 and a need of 80, the ratio is 0.75. A score of 100 gives 1.25, which
		// the next step caps at 1.
		float _playerTotalScoreBarValue = _currentTotalScoreFloat / _needTotalScoreFloat;

		if (_playerTotalScoreBarValue >= 1.0f) {
			_playerTotalScoreBarValue = 1.0f;
		}
		totalScoreGage.value = _playerTotalScoreBarValue;

		// A full gauge shows the draw-ready object and the present label. Anything less shows the
		// off object and the percent label.
		if (_playerTotalScoreBarValue >= 1.0f) {
			GachaChar_On.SetActive (true);
			GachaChar_Off.SetActive (false);

			LabelPresent.SetActive (true);
			LabelPercent.SetActive (false);
		}
		if (_playerTotalScoreBarValue < 1.0f) {
			GachaChar_On.SetActive (false);
			GachaChar_Off.SetActive (true);

			LabelPresent.SetActive (false);
			LabelPercent.SetActive (true);
		}
	}
	public void GachaCharGo(int RangeTo){
		StartCoroutine ("GachaCharGoGo", RangeTo);
	}
	IEnumerator GachaCharGoGo(int RangeTo){	// GachaTime

		// The score is cleared and saved before the roll. The gauge is then refilled against the
		// grade that is still stored, because the new grade is written further down.
		PlayerPrefs.SetInt ("TotalScore", 0);
		PlayerPrefs.Save ();
		totalScoreGage.value = 0.0f;
		GachaCharGradeCheck ();

		// The integer Range excludes its upper bound, so the roll is 1 to RangeTo+3. For RangeTo 6
		// that is 1–9, where 1–6 give that character and 7–9 give the coin prize instead.
		int intA = UnityEngine.Random.Range (1, RangeTo+4);
	
		// In the first tier every roll from 1 to 4 is passed on as a character.
		if (RangeTo == 1) {
			_SelectChar.GachaCharGet (intA);
			PlayerPrefs.SetInt ("TotalScoreGrade", 1);
		}

		if (RangeTo == 6) {
			if (intA <= 6) {
				_SelectChar.GachaCharGet (intA);
			}
			if (intA > 6) {
				_GachaGo.GachaMoneyOn ();
			}
			PlayerPrefs.SetInt ("TotalScoreGrade", 2);
		}

		if (RangeTo == 12) {
			if (intA <= 12) {
				_SelectChar.GachaCharGet (intA);
			}
			if (intA > 12) {
				_GachaGo.GachaMoneyOn ();
			}
			PlayerPrefs.SetInt ("TotalScoreGrade", 3);
		}

		if (RangeTo == 19) {
			if (intA <= 19) {	
				_SelectChar.GachaCharGet (intA);
			}
			if (intA > 19) {
				_GachaGo.GachaMoneyOn ();
			}
			// The top tier writes grade 3 again, so every later draw keeps using the 360 threshold
			// and the 1–22 roll.
			PlayerPrefs.SetInt ("TotalScoreGrade", 3);
		}
		// This puts the on/off objects and labels back to the not-ready state after the prize is
		// handed out.
		GachaCharGoBack ();

		yield return null;
	}
	
	void GachaCharGoBack(){
		GachaChar_On.SetActive (false);
		GachaChar_Off.SetActive (true);
		
		LabelPresent.SetActive (false);
		LabelPercent.SetActive (true);
	}
}

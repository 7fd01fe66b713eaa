/*
 * Runs a timed ad reward that pays coins. Each frame, Update parses the stored start time and
 * compares the elapsed minutes with _CountMin. While the wait runs, it shows an mm:ss countdown.
 * Once the wait is over, it shows the ad button only if an ad is ready and the coin cap allows
 * another reward. ADSGet saves the current time, which restarts the countdown on the next frame.
 * AddAdsCoin adds AddCoinValue to the saved MONEY total, and AddValue plays the pickup effect one
 * second later.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class ADSCtrl : MonoBehaviour
{
	private SoundMgr soundMgr;

    /// <summary>
    /// Cooldown start kept as text. It is read from and written to the ADSSTARTTIME key.
    /// </summary>
    private string AdsStartTimeStr = "4/29/2016 7:03:14 PM";

	private int curMoney;
	public UILabel curCoinText;

	private DateTime AdsStartTime;
	private DateTime AddElapseTime;
	private DateTime AdsStartTimeReset;
	
	public UILabel MinuteText;
	
	public GameObject Gacha_On;
	public GameObject Gacha_Off;
	public GameObject Timer;
	public GameObject GachaCheck;
	
	/// <summary>
	/// The value is in minutes and is checked against TotalMinutes. The countdown also uses
	/// _CountMin*60 as seconds.
	/// </summary>
	public float _CountMin; //AD 딜레이 시간
		
	int SecValue;
	float timer;
	
	int _adsON;
	float timeSix = 60;

	public GameObject AddCoinFx;
	public Transform AddCoinFxPos;

	public GameObject ADS_Window;
	private TweenScale ADS_WindowTween;

	public GameObject _maxCautionWin;
	private TweenAlpha _maxCautionWinTween;
	
	private ShowOptions _ShowOpt = new ShowOptions();

	public int AddCoinValue = 50;

	int _maxCount = 100000;

	int curCoin;

	void Awake()
	{
		soundMgr = SoundMgr.instance;
		
		// A missing key keeps the field's initial text, and an empty stored value is replaced just
		// below.
		AdsStartTimeStr = PlayerPrefs.GetString("ADSSTARTTIME", AdsStartTimeStr);
		
		if(string.IsNullOrEmpty(AdsStartTimeStr))
		{
			AdsStartTimeStr = "4/29/2016 7:03:14 PM";
		}
	}


	void Start()
	{
		_maxCautionWinTween = _maxCautionWin.GetComponent<TweenAlpha>();
		_maxCautionWinTween.PlayReverse();

		ADS_WindowTween = ADS_Window.GetComponent<TweenScale>();
		ADS_WindowTween.PlayReverse();

		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}
		
	void Update()
	{			
		// Reread every frame so a restart stored by ADSGet shows at once. An empty value falls
		// back to a fixed past time, written in the current culture like ADSGet's value.
		AdsStartTimeStr = PlayerPrefs.GetString("ADSSTARTTIME");
		
		if(string.IsNullOrEmpty(AdsStartTimeStr))
		{
			AdsStartTimeStr = new DateTime(2016, 4, 29, 19, 3, 14).ToString();
		}

		AdsStartTime = System.Convert.ToDateTime(AdsStartTimeStr);
		DateTime ADS_NowTime = DateTime.Now;
		
		TimeSpan ElapseTime = ADS_NowTime - AdsStartTime;

		if(ElapseTime.TotalMinutes < _CountMin)
		{
			_adsON = 1;
		}
		
		if(ElapseTime.TotalMinutes >= _CountMin)
		{
			_adsON = 2;
		}
		
		float ToSec = (float)ElapseTime.TotalSeconds;
		float ToMin = (float)ElapseTime.TotalMinutes;

		
		if(_adsON == 1)
		{
			Timer.SetActive(true);
			GachaCheck.SetActive(false);
			
			Gacha_On.SetActive(false);
			Gacha_Off.SetActive(true);
			
			int RemainMin = Mathf.FloorToInt(_CountMin - ToMin);
			// Example: _CountMin 5 and 90.5 s elapsed give RemainMin 3, RemainSec 209 and ReSec
			// 29, shown as "03:29". If the stored time lies ahead of the clock, elapsed time is
			// negative and more than _CountMin minutes are shown.
			int RemainSec = Mathf.FloorToInt(_CountMin*60 - ToSec);
			int ReSec = RemainSec - RemainMin * 60;
			string countValueTime = string.Format("{0:00}:{1:00}", RemainMin, ReSec);
			MinuteText.text = countValueTime;
		}
		
		if(_adsON == 2)
		{
			curCoin = PlayerPrefs.GetInt("MONEY");

			// The button is offered only when one more reward still fits.
			if(Advertisement.IsReady() && curCoin <= _maxCount - AddCoinValue)
			{			
				Timer.SetActive(false);
				GachaCheck.SetActive(true);
				
				Gacha_On.SetActive(true);
				Gacha_Off.SetActive(false);
				MinuteText.text = string.Empty.ToString();
			}
			else
			{
				Timer.SetActive(true);
				GachaCheck.SetActive(false);
				
				Gacha_On.SetActive(false);
				Gacha_Off.SetActive(true);
				MinuteText.text = string.Empty.ToString();
			}
		}
	}
	
	public void AddAdsCoin()
	{
		soundMgr.PlaySound("ShopItem");


		curMoney = PlayerPrefs.GetInt  ("MONEY");
		
		// With the defaults, the check passes up to 99950 coins, which becomes exactly 100000. At
		// 99951 the caution window fades in instead and nothing is added.
		if(curMoney > _maxCount - AddCoinValue)
		{
			_maxCautionWinTween.PlayForward();
		}

		if(curMoney <= _maxCount - AddCoinValue)
		{
			curMoney += AddCoinValue;
			PlayerPrefs.SetInt("MONEY", curMoney);
			PlayerPrefs.Save();
			curCoinText.text = curMoney.ToString();

			// The string must match the AddValue method name. The effect and sound come one second
			// after the coins are saved.
			Invoke( "AddValue", 1f);
		}
	}


	public void AddValue()
	{
		curMoney = PlayerPrefs.GetInt  ("MONEY");

		Instantiate(AddCoinFx, AddCoinFxPos.transform.position, Quaternion.identity);
		
		soundMgr.PlaySound("Get");


		curCoinText.text = curMoney.ToString();
	}
	
	
	
	public void ADSGet()
	{		
		AdsStartTimeReset = DateTime.Now;
		
		// The time is written in the current culture, which is the culture Convert.ToDateTime uses
		// when Update parses it back.
		string ReAdsStartTime = AdsStartTimeReset.ToString();
		
		PlayerPrefs.SetString("ADSSTARTTIME", ReAdsStartTime);
		
		timer = 0;
		
		_adsON = 1;
		PlayerPrefs.SetInt("ADSON", _adsON);
		
		PlayerPrefs.Save();
	}

	public void OnBtnUnityAds()
	{
		// A null placement id shows the default placement. No result callback is set on _ShowOpt
		// in this class.
		Advertisement.Show(null, _ShowOpt);	
	}
}

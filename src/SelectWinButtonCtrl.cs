/*
 * Switches the lobby between its panels: start, character, map, item shop, coin shop, gacha, ads
 * and capture. Each handler sets the state of every panel, playing tweens forward to show them and
 * in reverse to hide them, and using SetActive for some. Awake caches the tween components and the
 * CaptureCtrl components, so those objects must exist and SoundMgr.instance must already be set.
 * Start fetches the camera Animator and opens the start panel. Several handlers fire the camera's
 * EffectGo trigger, and EffectCam_Out_Gacha fires EffectOut before returning to the start panel.
 */
using UnityEngine;

public class SelectWinButtonCtrl : MonoBehaviour {
	private SoundMgr soundMgr;
	
	public GameObject _CharWin;
	public GameObject _MapWin;
	public GameObject _GoWin;
	public GameObject _ItemShopWin;
	public GameObject _CoinShopWin;
	public GameObject _ADSWin;
	public GameObject _CoinShopWinNew;

	public GameObject _MenuList;

	public GameObject selectCamera_Go;//게임시작 카메라
	/// <summary>
	/// This is assigned only in Start, so the handlers that call SetTrigger rely on Start having
	/// run.
	/// </summary>
	private Animator SelectCamera_GoAnim;

	public GameObject _ItemSelectWin;

	public GameObject _GachaWin;

	public GameObject _CaptureWin;
	public GameObject _TopBtn;
	public GameObject _CurCoin;
	public GameObject _SettingWin;

	public GameObject GoWinMap;
	public GameObject GoWinMapList;
	public GameObject Set0;//버튼
	public GameObject _SelectWinButton;

	/// <summary>
	/// These tweens are cached once in Awake because almost every handler replays them on each
	/// click.
	/// </summary>
	private TweenScale ItemSelectWinTween;//아이템 트윈
	
	private TweenScale ItemShopWinTweenScale;
	private TweenAlpha ItemShopWinTweenAlpha;
	
	private TweenScale CoinShopWinTweenScale;
	private TweenAlpha CoinShopWinTweenAlpha;

	private TweenAlpha CaptureWinTweenAlpha;

	private CaptureBgCtrl _CaptureBgCtrl; 
	private CaptureWinBtnCtrl _CaptureWinBtnCtrl; 
	
	void Awake()
	{
		soundMgr = SoundMgr.instance;

		ItemSelectWinTween = _ItemSelectWin.gameObject.GetComponent<TweenScale>();

		ItemShopWinTweenScale = _ItemShopWin.gameObject.GetComponent<TweenScale>();
		ItemShopWinTweenAlpha = _ItemShopWin.gameObject.GetComponent<TweenAlpha>();

		CoinShopWinTweenScale = _CoinShopWin.gameObject.GetComponent<TweenScale>();
		CoinShopWinTweenAlpha = _CoinShopWin.gameObject.GetComponent<TweenAlpha>();

		CaptureWinTweenAlpha = _CaptureWin.gameObject.GetComponent<TweenAlpha>();

		// The menu list starts collapsed.
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();
		
		// Both components are looked up on the same object named CaptureCtrl. If it is missing,
		// Find returns null and Awake throws.
		_CaptureBgCtrl = GameObject.Find ("CaptureCtrl").GetComponent<CaptureBgCtrl> ();
		_CaptureWinBtnCtrl = GameObject.Find ("CaptureCtrl").GetComponent<CaptureWinBtnCtrl> ();
		
	}

	void Start () {
		SelectCamera_GoAnim = selectCamera_Go.gameObject.GetComponent<Animator>();

		// Opening the start panel at launch also plays its button sound.
		GoWinButton ();
		SharePresentNewCheck ();

	}
	
	/// <summary>
	/// Shows the start panel: the map list, side buttons, top button, coin counter and item select
	/// window come in. The character, settings and shop windows and the capture window are hidden,
	/// and the capture background is applied.
	/// </summary>
	public void GoWinButton()
	{
		soundMgr.PlaySound("ButtonN");

		GoWinMapList.SetActive(true);
		Set0.SetActive(false);
		
		GoWinMap.GetComponentInChildren<TweenPosition>().PlayReverse();//전체맵
		_CaptureBgCtrl.CaptureBgSetting ();
		
		_SelectWinButton.GetComponentInChildren<TweenPosition>().PlayForward();//버튼
		_TopBtn.GetComponentInChildren<TweenPosition>().PlayForward();//Top버튼
		_TopBtn.GetComponentInChildren<TweenAlpha>().PlayForward();//Top버튼
		_CurCoin.GetComponentInChildren<TweenPosition>().PlayForward();//가진코인
		
		_SettingWin.GetComponentInChildren<TweenScale>().PlayReverse();//얼라인
		_CharWin.GetComponentInChildren<TweenScale>().PlayReverse();//얼라인
		_MapWin.SetActive(false);//얼라인
		_GoWin.SetActive(true);
		
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();//메뉴리스트

		ItemShopWinTweenScale.PlayReverse();
		ItemShopWinTweenAlpha.PlayReverse();
		
		CoinShopWinTweenScale.PlayReverse();
		CoinShopWinTweenAlpha.PlayReverse();

		ItemSelectWinTween.PlayForward();
		_ItemSelectWin.GetComponentInChildren<TweenAlpha>().PlayForward();

		ItemShopWinTweenAlpha.PlayReverse();
		
		CaptureWinTweenAlpha.PlayReverse();
		_GachaWin.SetActive(false);
		
		SharePresentNewCheck ();
	}

	/// <summary>
	/// Shows the coin shop badge when a friend-invite reward is unclaimed. Example: a count of 7
	/// with INVITECOUNT5 not 1 shows it. A count of exactly 10 with INVITECOUNT10 not 1 also shows
	/// it. Any count of 11 or more hides it.
	/// </summary>
	public void SharePresentNewCheck()
	{

		int inviteCount5 = PlayerPrefs.GetInt("INVITECOUNT5");
		int inviteCount10 = PlayerPrefs.GetInt("INVITECOUNT10");
		int inviteCount		= PlayerPrefs.GetInt("INVITECOUNT");
		
		// The badge is cleared first, so it stays hidden unless one of the cases below applies.
		_CoinShopWinNew.SetActive (false);
		if ((inviteCount >= 5)&&(inviteCount < 10)&&(inviteCount5 != 1))//5, 10
		{
			_CoinShopWinNew.SetActive (true);
		}
		else if ((inviteCount == 10)&&(inviteCount10 != 1))//5, 10
		{
			_CoinShopWinNew.SetActive (true);
		}
	}
	
	/// <summary>
	/// Hides all lobby chrome, including the coin counter, and fades in the capture window. It
	/// applies the capture background and CheckCapSetting first.
	/// </summary>
	public void CaptureButton()//캡쳐
	{
		soundMgr.PlaySound("ButtonN");
		
		_CaptureBgCtrl.CaptureBgSetting ();
		_CaptureWinBtnCtrl.CheckCapSetting();
		
		GoWinMap.GetComponentInChildren<TweenPosition>().PlayReverse();//전체맵
		
		_SelectWinButton.GetComponentInChildren<TweenPosition>().PlayReverse();//버튼
		_TopBtn.GetComponentInChildren<TweenPosition>().PlayReverse();//Top버튼
		_TopBtn.GetComponentInChildren<TweenAlpha>().PlayReverse();//Top버튼
		_CurCoin.GetComponentInChildren<TweenPosition>().PlayReverse();//가진코인
		
		_CharWin.GetComponentInChildren<TweenScale>().PlayReverse();//얼라인
		_MapWin.SetActive(false);//얼라인
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();//메뉴리스트
		
		_GoWin.SetActive(false);

		ItemShopWinTweenScale.PlayReverse();
		ItemShopWinTweenAlpha.PlayReverse();
		
		CoinShopWinTweenScale.PlayReverse();
		CoinShopWinTweenAlpha.PlayReverse();

		ItemSelectWinTween.PlayReverse();
		_ItemSelectWin.GetComponentInChildren<TweenAlpha>().PlayReverse();

		ItemShopWinTweenAlpha.PlayReverse();
		
		CaptureWinTweenAlpha.PlayForward();

		_GachaWin.SetActive(false);
	}
	
	/// <summary>
	/// Turns the capture background off and hides the map list, then scales the character window
	/// in. The coin counter stays visible.
	/// </summary>
	public void CharWinButton()
	{
		soundMgr.PlaySound("ButtonN");
		
		_CaptureBgCtrl.CaptureBgOff ();
		
		GoWinMapList.SetActive(false);
		
		_SelectWinButton.GetComponentInChildren<TweenPosition>().PlayReverse();//버튼
		_TopBtn.GetComponentInChildren<TweenPosition>().PlayReverse();//Top버튼
		_TopBtn.GetComponentInChildren<TweenAlpha>().PlayReverse();//Top버튼
		_CurCoin.GetComponentInChildren<TweenPosition>().PlayForward();//가진코인
		
		_CharWin.GetComponentInChildren<TweenScale>().PlayForward();//얼라인
		_MapWin.SetActive(false);//얼라인
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();//메뉴리스트

		_GoWin.SetActive(false);
		
		ItemShopWinTweenScale.PlayReverse();
		ItemShopWinTweenAlpha.PlayReverse();
		
		CoinShopWinTweenScale.PlayReverse();
		CoinShopWinTweenAlpha.PlayReverse();

		ItemSelectWinTween.PlayReverse();

		CaptureWinTweenAlpha.PlayReverse();

		_GachaWin.SetActive(false);
	}
	
	/// <summary>
	/// Applies the capture background, slides the full map in and activates the map window, hiding
	/// the other panels.
	/// </summary>
	public void MapWinButton()
	{
		soundMgr.PlaySound("ButtonN");
		
		_CaptureBgCtrl.CaptureBgSetting ();
		
		GoWinMapList.SetActive(true);
		
		GoWinMap.GetComponentInChildren<TweenPosition>().PlayForward();//전체맵
		
		_SelectWinButton.GetComponentInChildren<TweenPosition>().PlayReverse();//버튼
		_TopBtn.GetComponentInChildren<TweenPosition>().PlayReverse();//Top버튼
		_TopBtn.GetComponentInChildren<TweenAlpha>().PlayReverse();//Top버튼
		_CurCoin.GetComponentInChildren<TweenPosition>().PlayForward();//가진코인
		
		_CharWin.GetComponentInChildren<TweenScale>().PlayReverse();//얼라인
		_MapWin.SetActive(true);//얼라인
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();//메뉴리스트
		
		_GoWin.SetActive(false);

		ItemShopWinTweenScale.PlayReverse();
		ItemShopWinTweenAlpha.PlayReverse();
		
		CoinShopWinTweenScale.PlayReverse();
		CoinShopWinTweenAlpha.PlayReverse();

		ItemSelectWinTween.PlayReverse();
		_ItemSelectWin.GetComponentInChildren<TweenAlpha>().PlayReverse();
		
		CaptureWinTweenAlpha.PlayReverse();

		_GachaWin.SetActive(false);
	}

	/// <summary>
	/// Opens the item shop and item select window together, then triggers the camera's EffectGo
	/// animation.
	/// </summary>
	public void ItemWinButton()
	{
		soundMgr.PlaySound("ButtonN");
		
		_SelectWinButton.GetComponentInChildren<TweenPosition>().PlayReverse();//버튼
		_TopBtn.GetComponentInChildren<TweenPosition>().PlayReverse();//Top버튼
		_TopBtn.GetComponentInChildren<TweenAlpha>().PlayReverse();//Top버튼
		_CurCoin.GetComponentInChildren<TweenPosition>().PlayForward();//가진코인
		
		_CharWin.GetComponentInChildren<TweenScale>().PlayReverse();//얼라인
		_MapWin.SetActive(false);//얼라인
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();//메뉴리스트
		
		_GoWin.SetActive(false);
		
		ItemShopWinTweenScale.PlayForward();
		ItemShopWinTweenAlpha.PlayForward();
		
		CoinShopWinTweenScale.PlayReverse();
		CoinShopWinTweenAlpha.PlayReverse();

		ItemSelectWinTween.PlayForward();
		
		CaptureWinTweenAlpha.PlayReverse();

		_GachaWin.SetActive(false);

		SelectCamera_GoAnim.SetTrigger("EffectGo");
	}

	/// <summary>
	/// Opens the coin shop. SelectMap also calls this when the player cannot pay for a map.
	/// </summary>
	public void ShopWinButton()
	{
		soundMgr.PlaySound("ButtonN");
		
		_SelectWinButton.GetComponentInChildren<TweenPosition>().PlayReverse();//버튼
		_TopBtn.GetComponentInChildren<TweenPosition>().PlayReverse();//Top버튼
		_TopBtn.GetComponentInChildren<TweenAlpha>().PlayReverse();//Top버튼
		_CurCoin.GetComponentInChildren<TweenPosition>().PlayForward();//가진코인
		
		_CharWin.GetComponentInChildren<TweenScale>().PlayReverse();//얼라인
		_MapWin.SetActive(false);//얼라인
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();//메뉴리스트
		
		_GoWin.SetActive(false);
		
		ItemShopWinTweenScale.PlayReverse();
		ItemShopWinTweenAlpha.PlayReverse();
		
		CoinShopWinTweenScale.PlayForward();
		CoinShopWinTweenAlpha.PlayForward();

		ItemSelectWinTween.PlayReverse();
		_ItemSelectWin.GetComponentInChildren<TweenAlpha>().PlayReverse();
		
		CaptureWinTweenAlpha.PlayReverse();

		_GachaWin.SetActive(false);

		SelectCamera_GoAnim.SetTrigger("EffectGo");
	}

	/// <summary>
	/// The gacha panel is activated before its scale tween plays, because a tween on an inactive
	/// object does not animate.
	/// </summary>
	public void GachaWinButton()
	{
		soundMgr.PlaySound("Get");

		_SelectWinButton.GetComponentInChildren<TweenPosition>().PlayReverse();//버튼
		_TopBtn.GetComponentInChildren<TweenPosition>().PlayReverse();//Top버튼
		_TopBtn.GetComponentInChildren<TweenAlpha>().PlayReverse();//Top버튼
		_CurCoin.GetComponentInChildren<TweenPosition>().PlayForward();//가진코인
		
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();//메뉴리스트
		
		_GoWin.SetActive(false);

		ItemSelectWinTween.PlayReverse();
		_ItemSelectWin.GetComponentInChildren<TweenAlpha>().PlayReverse();
		
		CaptureWinTweenAlpha.PlayReverse();

		_GachaWin.SetActive(true);
		_GachaWin.GetComponentInChildren<TweenScale>().PlayForward();

		SelectCamera_GoAnim.SetTrigger("EffectGo");
	}

	/// <summary>
	/// Unlike the other handlers, this one leaves the capture and gacha windows unchanged.
	/// </summary>
	public void ADSWinButton()
	{
		soundMgr.PlaySound("Get");
		
		_SelectWinButton.GetComponentInChildren<TweenPosition>().PlayReverse();//버튼
		_TopBtn.GetComponentInChildren<TweenPosition>().PlayReverse();//Top버튼
		_TopBtn.GetComponentInChildren<TweenAlpha>().PlayReverse();//Top버튼
		_CurCoin.GetComponentInChildren<TweenPosition>().PlayForward();//가진코인
		
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();//메뉴리스트
		
		_GoWin.SetActive(false);
		
		ItemSelectWinTween.PlayReverse();
		_ItemSelectWin.GetComponentInChildren<TweenAlpha>().PlayReverse();

		SelectCamera_GoAnim.SetTrigger("EffectGo");

		// The ads window opens 0.5 seconds after the EffectGo trigger; Invoke finds _ADSWinOn by
		// its string name.
		Invoke("_ADSWinOn",0.5f);
	}
	private void _ADSWinOn()
	{
		_ADSWin.GetComponentInChildren<TweenScale>().PlayForward();
	}

	/// <summary>
	/// Hides every lobby panel, including the coin counter, and plays the camera effect without
	/// opening any new panel.
	/// </summary>
	public void EffectCamGo()
	{
		_SelectWinButton.GetComponentInChildren<TweenPosition>().PlayReverse();//버튼
		_TopBtn.GetComponentInChildren<TweenPosition>().PlayReverse();//Top버튼
		_TopBtn.GetComponentInChildren<TweenAlpha>().PlayReverse();//Top버튼
		_CurCoin.GetComponentInChildren<TweenPosition>().PlayReverse();//가진코인
		
		_MenuList.GetComponentInChildren<TweenScale>().PlayReverse();//메뉴리스트
		
		_GoWin.SetActive(false);
		
		ItemSelectWinTween.PlayReverse();
		_ItemSelectWin.GetComponentInChildren<TweenAlpha>().PlayReverse();
		
		CaptureWinTweenAlpha.PlayReverse();
		
		SelectCamera_GoAnim.SetTrigger("EffectGo");
		
	}
	public void EffectCam_Out_Gacha()
	{
		
		// Plays the camera's exit animation, then restores the start panel through GoWinButton.
		SelectCamera_GoAnim.SetTrigger("EffectOut");
		GoWinButton();
	}
}

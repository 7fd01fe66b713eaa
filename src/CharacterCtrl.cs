/*
 * Runs the player in a timed tapping game. Start loads item flags and counts from PlayerPrefs,
 * spawns the chosen character model and sets Time.timeScale to 0, so the game stays frozen until
 * other code changes it. Update drains a time gauge each frame and treats taps as jumps.
 * OnTriggerEnter handles damage, time pickups and coins. The saved "MONEY" key is the shared
 * balance, which each money method rereads and saves again. Shield protection is spread across
 * OnTriggerEnter, shieldBreak, shieldReduce and shieldBreakValue through useShieldPlay, and
 * PlayerDie ends the run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AnimationOrTween;


public class CharacterCtrl : MonoBehaviour
{

	/// <summary>
	/// Read from "VIBRATE" in Start; VibrateCtrl vibrates only while this is 0, which is also the
	/// value when the key was never saved.
	/// </summary>
	int VibrateValue;

	public GameObject getEffect01;
	public GameObject getEffect02;
	public GameObject getEffect03;

	public GameObject getMoneyEffect;
	public Transform getEffectTo;
	
	Vector3 startPos;
	
	public UILabel TotalMoneyText;
	public UILabel PlayGetMoneyText;
	
	Animator _animator;
	Animator _playerAnim;
	Animator _gage;

	public GameObject imgHpbar;
    /// <summary>
    /// Gauge capacity: current_time starts here, AddTime clamps to it, and the slider shows
    /// current_time / max_time, so 40 of 80 reads half.
    /// </summary>
    public float max_time = 80f;
    public float current_time;
	
	private float current_value;

    /// <summary>
    /// Minimum seconds on timer between accepted jumps; timer resets to 0 on each one.
    /// </summary>
    public float jumpCoolTime = 0.5f;

	int curMoney;
	int PlayGetMoney;

	public GameObject IconBreakFx;

	/// <summary>
	/// useShieldValue mirrors "USESHIELD": 1 means a shield is equipped, 2 means none.
	/// useShieldPlay is the in-run state: 1 armed, 0 during the second after a break, 2
	/// unprotected.
	/// </summary>
	int useShieldValue;
	int useShieldPlay;

	/// <summary>
	/// For each item, 1 means it is active this run and 2 means it is off; OnTriggerEnter compares
	/// against 1.
	/// </summary>
	int useCoinValue;
	int useSightValue;
	int useChargeValue;

	public GameObject _shieldBreakEffect;

	public GameObject shieldIcon;
	public GameObject shield;
	TweenScale _shieldIcon;
	public GameObject shieldIconBreakPos;

	public GameObject coinIcon;
	TweenScale _coinIcon;
	public GameObject coinIconBreakPos;

	public GameObject sightIcon;
	TweenPosition _sight;
	TweenScale _sightIcon;
	public GameObject sightIconBreakPos;

	public GameObject chargeIcon;
	TweenScale _chargeIcon;
	public GameObject chargeIconBreakPos;

	int curShield;
	int curCoin;
	int curSight;
	int curCharge;

	public GameObject[] charsPrefabs;
	GameObject[] chars;
	public Transform tranModel;

	public GameObject touchHand;

	public GameObject MainCamera;
	public GameObject DeathCamera;
	
	Animator _camera;
	Animator _Deathcamera;

	public GameObject gageAlert;

	public Animator _scaleAnimator;
	
	public GameObject GetLabelFx;
	public Transform GetLabelFxPos;
	
	/// <summary>
	/// CurJumpCount is only ever set to 0, so JumpCount is always 1 and each accepted jump lowers
	/// the body by one unit.
	/// </summary>
	int JumpCount;
	int CurJumpCount;

	/// <summary>
	/// Growth of power per second; PlayerDie callers raise it sharply so the gauge collapses.
	/// </summary>
	public float acceleration = 0.005f;

	private float timer;
	
	Animator anim;
	GameUI gameUI;
	BackGenerator _backGenerator;
	FeverCtrl _feverCtrl;
	
	public GameObject FeverAddCoinFX;
	public UILabel FeverAddCoinText;

	
	AudioSource audioSource;
	
	
	
    private State _state;
    private UISlider sliderBarHp;
    private float power = 0f; //증가값	

	private float pauseValue;

	public GameObject _ItemSelectWin;

    /// <summary>
    /// live until PlayerDie sets dead; dead blocks further jumps and stops the gauge from calling
    /// PlayerDie again.
    /// </summary>
    private enum State
    {
        live,
        dead,
    }
    void Awake()
    {
		touchHand.SetActive(true);
		
		curShield = PlayerPrefs.GetInt("SHIELD");
		curCoin = PlayerPrefs.GetInt("COIN");
		curSight = PlayerPrefs.GetInt("SIGHT");
		curCharge = PlayerPrefs.GetInt("CHARGE");

    }
    // Use this for initialization
    void Start()
    {		
		VibrateValue = PlayerPrefs.GetInt("VIBRATE");

		MainCamera.SetActive(true);
		DeathCamera.SetActive(false);
		current_time = max_time;
        _state = State.live;
		
		CurJumpCount = 0;
		
		timer = 0;
		// At scale 0, Time.deltaTime is 0, so the gauge, power and jump timer all stand still
		// until the scale changes.
		Time.timeScale = 0;
		
		// 0 = 일시정지
        // 1 = 재생
		
		_animator = GetComponent<Animator> ();
		_camera = MainCamera.gameObject.GetComponent<Animator> ();
		_Deathcamera = DeathCamera.gameObject.GetComponent<Animator> ();
		
		// _gage and _camera both hold the main camera's Animator.
		_gage = MainCamera.gameObject.GetComponent<Animator> ();

		_sight = MainCamera.gameObject.GetComponent<TweenPosition>();

		_shieldIcon = shieldIcon.gameObject.GetComponent<TweenScale> ();
		_coinIcon = coinIcon.gameObject.GetComponent<TweenScale> ();
		_sightIcon = sightIcon.gameObject.GetComponent<TweenScale> ();
		_chargeIcon = chargeIcon.gameObject.GetComponent<TweenScale> ();

		//돈 함수
		curMoney = PlayerPrefs.GetInt ("MONEY");
		// Adding 0 only writes both money labels and saves the balance unchanged.
		AddMoney (0);

		//실드 사용 체크
		useShieldValue = PlayerPrefs.GetInt ("USESHIELD");

		if (useShieldValue == 1) {
			useShieldPlay = 1;
			shieldIcon.SetActive(true);
			shield.SetActive(true);
			}

		if (useShieldValue == 2) {
			useShieldPlay = 2;
			shieldIcon.SetActive(false);
			}

		//코인 함수
		useCoinValue = PlayerPrefs.GetInt ("USECOIN");
		curCoin = PlayerPrefs.GetInt ("COIN");
		
		// An active coin item uses up one unit at run start. With COIN 3 it drops to 2 and the
		// flag stays 1. With COIN 1 it drops to 0 and the flag becomes 2, so the next run starts
		// without it, while this run keeps it active.
		if (useCoinValue == 1) {
			coinIcon.SetActive(true);

			if (curCoin <= 1) {
				curCoin = 0;
				PlayerPrefs.SetInt("USECOIN", 2);
				}

			if (curCoin > 1) {
				curCoin--;
				PlayerPrefs.SetInt("USECOIN", 1);
				}

			PlayerPrefs.SetInt("COIN", curCoin);
			}

		if (useCoinValue == 2) {
			coinIcon.SetActive(false);
			}
		

		//시야 확보
		useSightValue = PlayerPrefs.GetInt ("USESIGHT");
		curSight = PlayerPrefs.GetInt ("SIGHT");
		
		// Same one-unit spending rule as the coin item, applied to sight.
		if (useSightValue == 1) {
			sightIcon.SetActive(true);
			if (curSight <= 1) {
				curSight = 0;
				PlayerPrefs.SetInt("USESIGHT", 2);
				}
			
			if (curSight > 1) {
				curSight--;
				PlayerPrefs.SetInt("USESIGHT", 1);
				}
			
			PlayerPrefs.SetInt("SIGHT", curSight);
			}
		
		if (useSightValue == 2) {
			sightIcon.SetActive(false);
			}

		//차지
		useChargeValue = PlayerPrefs.GetInt ("USECHARGE");
		curCharge = PlayerPrefs.GetInt ("CHARGE");
		
		// Same one-unit spending rule, applied to charge.
		if (useChargeValue == 1) {
			chargeIcon.SetActive(true);
			if (curCharge <= 1) {
				curCharge = 0;
				PlayerPrefs.SetInt("USECHARGE", 2);
				}
			
			if (curCharge > 1) {
				curCharge--;
				PlayerPrefs.SetInt("USECHARGE", 1);
				}
			
			PlayerPrefs.SetInt("CHARGE", curCharge);
			}
		
		if (useChargeValue == 2) {
			chargeIcon.SetActive(false);
			}

		//선택된 캐릭터의 프리팹
		int selectedPlayer = PlayerPrefs.GetInt("selectedPlayer");
	
		// The saved index picks the prefab; a missing key gives 0 and the first prefab, and an
		// index past the array throws.
		GameObject character1 = Instantiate(charsPrefabs[selectedPlayer], transform.position, Quaternion.identity) as GameObject;
		
		_animator = character1.gameObject.GetComponent<Animator> ();
		audioSource = character1.gameObject.GetComponent<AudioSource>();

		// Parent first, then reset the local transform, so the model sits exactly at tranModel's
		// origin at unit scale.
		character1.transform.parent = tranModel;
		character1.transform.localScale = Vector3.one;
		character1.transform.localRotation = Quaternion.identity;
		character1.transform.localPosition = Vector3.zero;

		// These lookups are by object name; if no active object has that name, GetComponent is
		// called on null and Start throws.
		gameUI = GameObject.Find ("GameUI").GetComponent<GameUI> ();

		sliderBarHp = imgHpbar.GetComponent<UISlider>();

		_backGenerator = GameObject.Find("BackGenerator").GetComponent<BackGenerator>();


		_feverCtrl = GameObject.Find("FeverColl").GetComponent<FeverCtrl>();
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "DAMAGE")
        {
			// The first hit only breaks the shield. Until shieldBreakValue runs 1 s later, more
			// hits match neither branch, so they neither kill nor break it again.
			if(useShieldPlay == 1){

				if (useShieldValue == 1) {
				shieldBreak();
				useShieldPlay = 0;
				Invoke("shieldBreakValue", 1f);
				}

				if (useShieldValue != 1) {		
				// With timeScale 1 this is 80 × 1 × 8 = 640 per second, so power reaches its 1.30
				// cap almost at once and the gauge empties.
				acceleration = (80 * Time.timeScale * 8);
				PlayerDie();
					VibrateCtrl();
				iconBreakFx();
					}

				}

			if(useShieldPlay == 2){
				acceleration = (80 * Time.timeScale * 8);
				PlayerDie ();
				VibrateCtrl();
				iconBreakFx();
				}
        }

		// ITEM0 is only hidden; it gives no time, money or effect.
		if(other.gameObject.tag == "ITEM0")
		{
			other.gameObject.SetActive(false);

		}

		if(other.gameObject.tag == "ITEM1")
		{
			
			Instantiate(getEffect01, other.transform.position, Quaternion.identity);
			other.gameObject.SetActive(false);
			_scaleAnimator.SetTrigger("item1");
			

			// The charge item raises the time each pickup gives: ITEM1 gives 12 instead of 6,
			// ITEM2 24 instead of 12, ITEM3 36 instead of 24. AddTimeOn only adds a second effect.
			if(useChargeValue == 1)
			{
			AddTime(12);
			StartCoroutine(AddTimeOn());
			}
			if(useChargeValue != 1) { AddTime(6); }
		}
		
		if(other.gameObject.tag == "ITEM2")
		{
			
			Instantiate(getEffect02, other.transform.position, Quaternion.identity);
			other.gameObject.SetActive(false);
			_scaleAnimator.SetTrigger("item2");
			if(useChargeValue == 1)
			{
				AddTime(24);
				StartCoroutine(AddTimeOn());
			}
			if(useChargeValue != 1) { AddTime(12); }

		}
		
		if(other.gameObject.tag == "ITEM3")
		{
		
			Instantiate(getEffect03, other.transform.position, Quaternion.identity);
			other.gameObject.SetActive(false);
			_scaleAnimator.SetTrigger("item3");
			
			if(useChargeValue == 1)
			{
				AddTime(36);
				StartCoroutine(AddTimeOn());
			}
			if(useChargeValue != 1) { AddTime(24); }

		}
		
		if(other.gameObject.tag == "MONEY")
		{	
			other.gameObject.SetActive(false);
			Instantiate(getMoneyEffect, other.transform.position, Quaternion.identity);
			Instantiate(GetLabelFx, GetLabelFxPos.transform.position, Quaternion.identity);
			_scaleAnimator.SetTrigger("moneyGet");
			
			// With the coin item, a pickup gives 1 now and 1 more from AddMoneyOn after 0.1 s, so
			// 2 in total.
			if(useCoinValue == 1)
			{		
			AddMoney (1);
			StartCoroutine(AddMoneyOn());
			}
			if(useCoinValue != 1) { AddMoney (1); }
			
		}
    }
	
	/// <summary>
	/// Only the visible break happens here; the saved shield count is lowered 2 s later by
	/// shieldReduce.
	/// </summary>
	public void shieldBreak() {
		
		_shieldBreakEffect.SetActive (true);
		shield.SetActive (false);
		_shieldIcon.PlayForward ();
		Instantiate (IconBreakFx, shieldIconBreakPos.transform.position, shieldIconBreakPos.transform.rotation);
		_camera.SetTrigger ("Shake");
		Invoke ("shieldReduce", 2);
		VibrateCtrl ();
	}

	/// <summary>
	/// Rereads the saved values before changing them. SHIELD 3 becomes 2 with USESHIELD 1. SHIELD 1
	/// or 0 becomes 0 with USESHIELD 2. SHIELD 2 becomes 1, and USESHIELD stays as saved. The item
	/// window is then told to refresh its shield display.
	/// </summary>
	public void shieldReduce() {
		curShield = PlayerPrefs.GetInt ("SHIELD");
		useShieldValue = PlayerPrefs.GetInt ("USESHIELD");

		if (curShield <= 1) {
			curShield = 0;
			useShieldValue = 2;
			PlayerPrefs.SetInt ("SHIELD", curShield);
			PlayerPrefs.SetInt ("USESHIELD", useShieldValue);
			PlayerPrefs.Save();
		}

		if (curShield > 1) {
			curShield --;
			PlayerPrefs.SetInt ("SHIELD", curShield);

			if(curShield == 0) { PlayerPrefs.SetInt("USESHIELD", 2); }
			if(curShield > 1) { PlayerPrefs.SetInt("USESHIELD", 1); }
			PlayerPrefs.Save();
		}

		PlayerPrefs.Save();

		_ItemSelectWin.GetComponent<ItemShieldMgr> ().ShieldCtrl ();
	}

	/// <summary>
	/// Ends the grace window; with useShieldPlay 2, the next DAMAGE contact kills.
	/// </summary>
	void shieldBreakValue() {
		useShieldPlay = 2;
		shieldIcon.SetActive(false);
	}
	
	
	/// <summary>
	/// Builds on the saved balance rather than curMoney, so coins added elsewhere, such as by
	/// FeverAddCoin, are kept. PlayGetMoney counts only this run and is never saved.
	/// </summary>
	void AddMoney(int Money)
	{
		curMoney = PlayerPrefs.GetInt ("MONEY");
		curMoney = curMoney +Money;

		PlayGetMoney = PlayGetMoney + Money;

		TotalMoneyText.text = curMoney.ToString();
		PlayGetMoneyText.text = PlayGetMoney.ToString();
		PlayerPrefs.SetInt ("MONEY", curMoney);
		PlayerPrefs.Save ();
	}

	
	IEnumerator AddMoneyOn()
	{
		yield return new WaitForSeconds(0.1f);
		Instantiate(getMoneyEffect, transform.position, Quaternion.identity);
		Instantiate(GetLabelFx, GetLabelFxPos.transform.position, Quaternion.identity);
		_scaleAnimator.SetTrigger("moneyGet");
		
		curMoney = PlayerPrefs.GetInt ("MONEY");
		curMoney = curMoney + 1;
		PlayGetMoney = PlayGetMoney+1;
		
		TotalMoneyText.text = curMoney.ToString();
		PlayGetMoneyText.text = PlayGetMoney.ToString();
		PlayerPrefs.SetInt ("MONEY", curMoney);
		PlayerPrefs.Save ();
		
	}
	
	/// <summary>
	/// Clamped at the cap: 75 + 12 = 87 is cut to 80.
	/// </summary>
	void AddTime(float _time)
    {
        current_time += _time;

        if (current_time > max_time)
        {
           current_time = max_time;
        }

    }
	
	IEnumerator AddTimeOn()
	{
		yield return new WaitForSeconds(0.15f);
		Instantiate(getEffect01, transform.position, Quaternion.identity);
	}
	
	

	void Update()
	{
		
		// A tap that lands on layer 5, Unity's UI layer, returns before anything else, so that
		// frame neither drains the gauge nor jumps.
		if ( Input.GetMouseButtonDown(0) && ( UICamera.lastHit.collider.gameObject.layer == 5 ) ) {
				return;						
		}
		

		// power is the drain of a 1/60 s frame, scaled by deltaTime so any frame rate drains
		// alike. With acceleration 0.005 it reaches the 1.30 cap after 260 s.
		power += Time.deltaTime * acceleration;
		
		if (power >= 1.30f) power = 1.30f;
			// At power 0 the gauge loses 1 per second. At the 1.30 cap it loses 1 + 1.30 × 60 = 79
			// per second, so a full 80 empties in about a second.
			current_time -= Time.deltaTime + power * Time.deltaTime * 60;
		
        float fillPercent = current_time / max_time;

        sliderBarHp.value = fillPercent;
		

		if (fillPercent <= 0.0f && _state != State.dead)
        {
            PlayerDie();
			
        }
		
		// The alert shows at 32% or less, which is 25.6 of 80.
		if(fillPercent <= 0.32) { gageAlert.SetActive(true); }
		else { gageAlert.SetActive(false); }
		
		startPos = gameObject.transform.position;
		
		timer += Time.deltaTime;
		
		
		
        // The hint hand hides on any tap, even one rejected by the cooldown or after death.
        if (Input.GetMouseButtonDown(0))
        {			

			touchHand.SetActive(false);
			
			JumpCount = CurJumpCount + 1;
			
			if(timer >= jumpCoolTime)
			{
				if(_state == State.live)
				{
			_animator.SetTrigger("Jump");
			// The body drops by JumpCount on y from this frame's position, and Jump and Idle are
			// triggered in the same frame.
			gameObject.transform.position = new Vector3(startPos.x, startPos.y-JumpCount ,startPos.z );
			_animator.SetTrigger("Idle");
			timer = 0;

					// Each accepted jump adds 1 to the score display, the total score and the
					// BackGenerator jump count.
					gameUI.DispScore(1);
					gameUI.TotalScoreGet(1);
					_backGenerator.JumpCounts(1);
					
				audioSource.Play();
				}
			}
        }
		
        // After death, the score display is refreshed with 0 every frame.
        if(_state == State.dead)
        {           
			gameUI.DispScore(0);
            return;
        }
	}
	
	
	/// <summary>
	/// All three break effects use the shield spot's rotation at the coin, charge and sight
	/// positions.
	/// </summary>
	void iconBreakFx() {
		Instantiate (IconBreakFx, coinIconBreakPos.transform.position, shieldIconBreakPos.transform.rotation);
		Instantiate (IconBreakFx, chargeIconBreakPos.transform.position, shieldIconBreakPos.transform.rotation);
		Instantiate (IconBreakFx, sightIconBreakPos.transform.position, shieldIconBreakPos.transform.rotation);
	}
	
    void PlayerDie()
    {
		
		MainCamera.SetActive(false);
		DeathCamera.SetActive(true);
		
		// Tells FeverCtrl about the death, so any FeverOn still pending shows the dead effect
		// instead of counting.
		_feverCtrl.deadValue(1);

		_coinIcon.PlayForward ();
		_sightIcon.PlayForward ();
		_chargeIcon.PlayForward ();

		gageAlert.SetActive(false);
        _state = State.dead;
        _animator.SetTrigger("dead");
        _scaleAnimator.SetTrigger("dead");

        GameMgr.Instance.isGameOver = true;
		
		GameMgr.Instance.isgameOver();
		GameObject[] monsters = GameObject.FindGameObjectsWithTag("MONSTER"); 
		// DontRequireReceiver lets tagged objects without an OnPlayerDie method be skipped without
		// an error.
		foreach (GameObject monster in monsters) monster.SendMessage("OnPlayerDie", SendMessageOptions.DontRequireReceiver);

	   // Plays the child TweenVolume backwards to fade the sound out.
	   GetComponentInChildren<TweenVolume>().PlayReverse ();
        GameObject[] players = GameObject.FindGameObjectsWithTag("PLAYER");
		foreach (GameObject Player in players) Player.SendMessage("OnPlayerDie", SendMessageOptions.DontRequireReceiver);
		
		
    }
	
	
	//피버코인
	
	public void FeverAddCoin() {
		
		// Each fever count is worth one coin, so FEVERCOUNT 5 adds 5. The balance is saved at
		// once, and the total label updates 1 s later in addcoinFx. At 0 nothing changes.
		int FeverCount = PlayerPrefs.GetInt("FEVERCOUNT");
		curMoney = PlayerPrefs.GetInt ("MONEY");

		if(FeverCount > 0){
		
		int TotalCount = FeverCount * 1;
		curMoney = curMoney + TotalCount;
		FeverAddCoinText.text = "+ " + TotalCount.ToString ();
		FeverAddCoinFX.SetActive(true);
		
		PlayerPrefs.SetInt ("MONEY", curMoney);
		PlayerPrefs.Save ();

		Invoke ("addcoinFx", 1f);
		
		}
	}

	void addcoinFx() {
		TotalMoneyText.text = curMoney.ToString();
		_scaleAnimator.SetTrigger("moneyGet");

	}

	void VibrateCtrl() {

		if (VibrateValue == 0) {Handheld.Vibrate(); }
	}

	
}

/*
 * Hands out gacha prizes and plays their pickup effects. GachaOn picks one of four items at
 * random, adds 5 to its saved count (capped at 1000), and shows a label in the saved language.
 * GachaMoneyOn is the coin prize called from GachaCharCtrl: it adds 100 MONEY. Both store a code
 * in intFX. GachaGetEnd clears the display and, after half a second, ItemFxInstantiateOn plays the
 * effect matching that code. The coin case also refreshes the character gauge.
 */
using UnityEngine;
using System.Collections;

public class GachaGo : MonoBehaviour {
	SoundMgr soundMgr;

	public GameObject IconShield;
	public GameObject IconDoubleCoin;
	public GameObject IconSight;
	public GameObject IconCharge;
	public GameObject IconCoin;
	public UILabel ContentsLabel;
	public UILabel ContentsCount;

	public GameObject _itemSelectWin;
	public GameObject GetLabelFx;
	public Transform GetLabelFxPos;

	int money;
	int shield;
	int coinUp;
	int sight;
	int charge;
	int curMoney;

	/// <summary>
	/// Money limit. A grant that pushes MONEY past _maxCount − 100 opens the caution window.
	/// </summary>
	int _maxCount = 100000;
	public GameObject _maxCautionWin;

	public GameObject GetFx;

	public Transform GetFxPosShield;
	public Transform GetFxPosDoubleCoin;
	public Transform GetFxPosCharge;
	public Transform GetFxPosSight;
	public Transform GetFxPosCoin;

	int intA;
	int intB;
	int intFX;

	string SelectLaguage;

	CoinShop _CoinShop;
	SelectWinButtonCtrl _SelectWinBtnCtrl;
	curCoinCtrl _CurCoin;

	GachaCharCtrl _GachaCharCtrl;

	void Awake(){
		soundMgr = SoundMgr.instance;

		SelectLaguage = PlayerPrefs.GetString ("LANGUAGE");

		IconShield.SetActive (false);
		IconDoubleCoin.SetActive (false);
		IconSight.SetActive (false);
		IconCharge.SetActive (false);
		IconCoin.SetActive (false);

		_CoinShop = GameObject.Find ("CoinShopCtrl").GetComponent<CoinShop> ();
		_SelectWinBtnCtrl = GameObject.Find ("SelectWinBtnCtrl").GetComponent<SelectWinButtonCtrl> ();
		_CurCoin = GameObject.Find ("CurCoin").GetComponent<curCoinCtrl> ();

		_GachaCharCtrl = GameObject.Find ("GachaCtrl").GetComponent<GachaCharCtrl> ();
	}

	public void GachaOnStart(){
		StartCoroutine (GachaOn ());
	}

	IEnumerator GachaOn(){
		SelectLaguage = PlayerPrefs.GetString ("LANGUAGE");

		// The integer Range excludes 5, so intA is 1–4: shield, double coin, sight or charge.
		// intFX keeps the choice for the effect played later.
		int intA = UnityEngine.Random.Range (1, 5);
		int intB = 5;
		intFX = intA;

		if (intA == 1) {
			IconShield.SetActive (true);
			shield = PlayerPrefs.GetInt ("SHIELD");

			// The label is set only for these three language values. Any other value leaves the
			// previous label text.
			if (SelectLaguage == "한국어") {
				ContentsLabel.text = ("실드").ToString ();
			}
			if (SelectLaguage == "English") {
				ContentsLabel.text = ("Shield").ToString ();
			}
			if (SelectLaguage == "日本語") {
				ContentsLabel.text = ("シールド").ToString ();
			}
		
			ContentsCount.text = intB.ToString ();
			shield = shield + intB;

			// With 998 shields, adding 5 gives 1003, which is stored as 1000.
			if (shield >= 1000) {
				shield = 1000;
			}
			PlayerPrefs.SetInt ("SHIELD", shield);
			PlayerPrefs.Save ();

			// After the save, the matching item manager on the selection window is told to refresh
			// its display.
			_itemSelectWin.gameObject.GetComponent<ItemShieldMgr> ().ShieldCtrl ();
		}

		if (intA == 2) {
			IconDoubleCoin.SetActive (true);
			coinUp = PlayerPrefs.GetInt ("COIN");

			if (SelectLaguage == "한국어") {
				ContentsLabel.text = ("재테크").ToString ();
			}
			if (SelectLaguage == "English") {
				ContentsLabel.text = ("Double Coin").ToString ();
			}
			if (SelectLaguage == "日本語") {
				ContentsLabel.text = ("ダブルコイン").ToString ();
			}

			ContentsCount.text = intB.ToString ();
			coinUp = coinUp + intB;

			if (coinUp >= 1000) {
				coinUp = 1000;
			}
			PlayerPrefs.SetInt ("COIN", coinUp);
			PlayerPrefs.Save ();

			_itemSelectWin.gameObject.GetComponent<ItemCoinMgr> ().CoinCtrl ();
		}

		if (intA == 3) {
			IconSight.SetActive (true);
			sight = PlayerPrefs.GetInt ("SIGHT");

			if (SelectLaguage == "한국어") {
				ContentsLabel.text = ("물안경").ToString ();
			}
			if (SelectLaguage == "English") {
				ContentsLabel.text = ("goggles").ToString ();
			}
			if (SelectLaguage == "日本語") {
				ContentsLabel.text = ("ゴーグル").ToString ();
			}

			ContentsCount.text = intB.ToString ();
			sight = sight + intB;

			if (sight >= 1000) {
				sight = 1000;
			}
			PlayerPrefs.SetInt ("SIGHT", sight);
			PlayerPrefs.Save ();

			_itemSelectWin.gameObject.GetComponent<ItemSightMgr> ().SightCtrl ();
		}

		if (intA == 4) {
			IconCharge.SetActive (true);
			charge = PlayerPrefs.GetInt ("CHARGE");

			if (SelectLaguage == "한국어") {
				ContentsLabel.text = ("충전기").ToString ();
			}
			if (SelectLaguage == "English") {
				ContentsLabel.text = ("Charger").ToString ();
			}
			if (SelectLaguage == "日本語") {
				ContentsLabel.text = ("チャージャー").ToString ();
			}

			ContentsCount.text = intB.ToString ();
			charge = charge + intB;

			if (charge >= 1000) {
				charge = 1000;
			}
			PlayerPrefs.SetInt ("CHARGE", charge);
			PlayerPrefs.Save ();

			_itemSelectWin.gameObject.GetComponent<ItemChargeMgr> ().ChargeCtrl ();
		}

		Instantiate (GetLabelFx, GetLabelFxPos.transform.position, Quaternion.identity);
		yield return null;
	}

	public void GachaMoneyOn(){									
		curMoney = PlayerPrefs.GetInt ("MONEY");				
		intFX = 5;

		// SelectLaguage is whatever was last read, in Awake or in the most recent GachaOn.
		if (SelectLaguage == "한국어") {
			ContentsLabel.text = ("코인").ToString ();
		}
		if (SelectLaguage == "English") {
			ContentsLabel.text = ("Coin").ToString ();
		}
		if (SelectLaguage == "日本語") {
			ContentsLabel.text = ("コイン").ToString ();
		}

		ContentsCount.text = (100).ToString ();
		curMoney = curMoney + 100;											

		// With 99,850 money, the new total of 99,950 is above 99,900. The caution window opens and
		// the shop update and sound are skipped, yet the total is still saved below.
		if (curMoney > _maxCount - 100) {
			_maxCautionWin.GetComponentInChildren<TweenAlpha> ().PlayForward ();
		}
		if (curMoney <= _maxCount - 100) {
			_CoinShop.AddValue ();
			soundMgr.PlaySound("ShopItem");
		}
		PlayerPrefs.SetInt ("MONEY", curMoney);								
		PlayerPrefs.Save ();

		_CurCoin.AddCoin ();

		_SelectWinBtnCtrl.GachaWinButton ();
		IconCoin.SetActive (true);
	}

	public void GachaGetEnd(){
		IconShield.SetActive (false);
		IconDoubleCoin.SetActive (false);
		IconSight.SetActive (false);
		IconCharge.SetActive (false);
		IconCoin.SetActive (false);

		ContentsLabel.text = string.Empty.ToString();
		ContentsCount.text = string.Empty.ToString();

		// The delay is scaled by Time.timeScale, because Invoke runs on game time.
		Invoke ("ItemFxInstantiate", 0.5f);
	}

	public void ItemFxInstantiate(){
		StartCoroutine (ItemFxInstantiateOn ());
	}

	IEnumerator ItemFxInstantiateOn(){
		if (intFX == 1) {
			soundMgr.PlaySound("Get");
			Instantiate (GetFx, GetFxPosShield.position, Quaternion.identity);
		}
		if (intFX == 2) {
			soundMgr.PlaySound("Get");
			Instantiate (GetFx, GetFxPosDoubleCoin.position, Quaternion.identity);
		}
		if (intFX == 3) {
			soundMgr.PlaySound("Get");
			Instantiate (GetFx, GetFxPosSight.position, Quaternion.identity);
		}
		if (intFX == 4) {
			soundMgr.PlaySound("Get");
			Instantiate (GetFx, GetFxPosCharge.position, Quaternion.identity);
		}
		// Code 5 means the coin prize. This branch plays no sound and makes GachaCharCtrl redraw
		// its gauge after the draw.
		if (intFX == 5) {
			Instantiate (GetFx, GetFxPosCoin.position, Quaternion.identity);

			_GachaCharCtrl.GachaCharGradeCheck ();
		}
		yield return null;
	}
}

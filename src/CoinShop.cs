/*
 * Sells coin packs through Prime31's Google Play billing. Start initializes billing and queries
 * the three product IDs. A buy button starts a purchase only if the saved balance plus the pack
 * stays within _maxCount, and otherwise shows the caution window. purchaseSucceeded, subscribed
 * only while the shop is enabled, credits the pack to the saved "MONEY" value, and AddValue
 * refreshes the label with an effect and a sound.
 */
using UnityEngine;

public class CoinShop : MonoBehaviour {

    SoundMgr soundMgr;

	public GameObject _SelectWinButton;
	
	int curMoney;
	public UILabel curCoinText;
	
	
	public GameObject AddCoinFx;
	public GameObject AddCoinFxPos;

	public GameObject _maxCautionWin;
	TweenAlpha _maxCautionWinTween;
	/// <summary>
	/// Cap used by the buy buttons: with 99500 saved, the 1000 pack gives 99500 &gt; 99000, so the
	/// caution window shows instead of a purchase.
	/// </summary>
	int _maxCount = 100000;

	// Use this for initialization
	void Start () {

		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		Prime31.GoogleIAB.init(key);  

		string[] SKUs = new string[]{ "1000coin", "3500coin", "6000coin"}; 

		
		Prime31.GoogleIAB.queryInventory(SKUs);

		soundMgr = SoundMgr.instance;
		
		_maxCautionWinTween = _maxCautionWin.GetComponent<TweenAlpha>();
		// Reversing the tween at start holds the caution window at its start alpha until an
		// over-cap press plays it forward.
		_maxCautionWinTween.PlayReverse();

	}

	/// <summary>
	/// Adding the handler here and removing it in OnDisable means an enabled shop credits each
	/// success event once.
	/// </summary>
	void OnEnable () {
		Prime31.GoogleIABManager.purchaseSucceededEvent += purchaseSucceeded;
	}

	void OnDisable () {
		Prime31.GoogleIABManager.purchaseSucceededEvent -= purchaseSucceeded;
	}

	/// <summary>
	/// A paid pack adds its coins to the saved balance and shows them.
	/// </summary>
	void purchaseSucceeded (Prime31.GooglePurchase purchase) {
		curMoney = PlayerPrefs.GetInt ("MONEY");

		// A product ID outside the three adds nothing, but the balance is still saved and shown.
		if (purchase.productId == "1000coin") { curMoney += 1000; }
		if (purchase.productId == "3500coin") { curMoney += 3500; }
		if (purchase.productId == "6000coin") { curMoney += 6000; }

		PlayerPrefs.SetInt ("MONEY", curMoney);
		PlayerPrefs.Save ();

		AddValue ();
	}

	public void moneyShopExit() {
	_SelectWinButton.GetComponent<SelectWinButtonCtrl> ().ShopWinButton();
	}

	public void TestAddMoney4000() {
		
		soundMgr.PlaySound ("ShopItem");

		PlayerPrefs.SetInt ("TOT_SCORE", 300);
		PlayerPrefs.SetInt ("MONEY", 40000);
		PlayerPrefs.Save ();
		
		AddValue ();
	}
	
	public void AddMoney1000() {

        soundMgr.PlaySound ("ShopItem");

		curMoney = PlayerPrefs.GetInt ("MONEY");

		
		if (curMoney > _maxCount - 1000) {
		_maxCautionWinTween.PlayForward();

		AddValue ();
		}

		if (curMoney <= _maxCount - 1000) {
		// Only starts the purchase. The coins are added when the purchase succeeds.
		Prime31.GoogleIAB.purchaseProduct("1000coin");
		soundMgr.PlaySound ("ShopItem");

		}
		
	}
	
	public void AddMoney3500() {
		soundMgr.PlaySound ("ShopItem");
		
		curMoney = PlayerPrefs.GetInt ("MONEY");


		if (curMoney > _maxCount - 3500) {
		_maxCautionWinTween.PlayForward();

		AddValue ();
		}

		if (curMoney <= _maxCount - 3500) { 
		Prime31.GoogleIAB.purchaseProduct("3500coin"); 
		soundMgr.PlaySound ("ShopItem");

		}

	}
	
	public void AddMoney6000() {
        
		soundMgr.PlaySound ("ShopItem");
		
		curMoney = PlayerPrefs.GetInt ("MONEY");
		
		if (curMoney <= _maxCount - 6000) { 
			Prime31.GoogleIAB.purchaseProduct("6000coin"); 
			soundMgr.PlaySound ("ShopItem");
			AddValue ();
			}

		if (curMoney > _maxCount - 6000) { 
		_maxCautionWinTween.PlayForward();

		}

	}
	
	/// <summary>
	/// Always rereads the saved balance, so the label matches storage whichever path called it.
	/// </summary>
	public void AddValue() {
	
		curMoney = PlayerPrefs.GetInt ("MONEY");

		Instantiate (AddCoinFx, AddCoinFxPos.transform.position, Quaternion.identity);
		soundMgr.PlaySound ("Get");
		curCoinText.text = curMoney.ToString ();

	}
}

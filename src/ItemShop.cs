/*
 * Sells packs of four stored item counts (PlayerPrefs keys SHIELD, COIN, SIGHT and CHARGE) in
 * exchange for the MONEY balance. Public parameterless wrappers fix each pack at 5, 12 or 30 units
 * costing 50, 100 or 200 and pass these to one private purchase method per item. Each purchase
 * re-reads the stored values and refuses packs that would pass _maxCount. It shows a shortage
 * window when money is short. Otherwise it saves both values, refreshes the money label and the
 * item's panel on _ItemSelectWin, and spawns GetFx.
 */
using UnityEngine;

public class ItemShop : MonoBehaviour {

	private SoundMgr soundMgr;

	// curMoney
	public UILabel curCoinText;
	private int curMoney = 0;
	// Shield
	private int curShield = 0;
	// Coin
	private int curCoin = 0;
	// Sight
	private int curSight = 0;
	// Charge
	private int curCharge = 0;

	public GameObject _needMoreCoin;
	public GameObject _ItemSelectWin;
	public GameObject _SelectWinButton;
	public GameObject _maxCautionWin;
	private TweenAlpha _maxCautionWinTween;
	
	/// <summary>
	/// Upper bound on every item count; a pack is sold only while the current count plus the pack
	/// size stays at or below it.
	/// </summary>
	private int _maxCount = 1000;

	public GameObject GetFx;
	public Transform GetFxPosShield;
	public Transform GetFxPosDoubleCoin;
	public Transform GetFxPosCharge;
	public Transform GetFxPosSight;

	/// <summary>
	/// Caches the shared sound manager and shows the saved balance. It plays the cap warning tween
	/// in reverse so it rests at its start alpha until a refused purchase plays it forward.
	/// </summary>
	void Start () {
		soundMgr = SoundMgr.instance;
		curMoney = PlayerPrefs.GetInt("MONEY");
		curCoinText.text = curMoney.ToString();
		curShield = PlayerPrefs.GetInt("SHIELD");
		curCoin = PlayerPrefs.GetInt("COIN");
		curSight = PlayerPrefs.GetInt("SIGHT");
		curCharge = PlayerPrefs.GetInt("CHARGE");
		_maxCautionWinTween = _maxCautionWin.GetComponent<TweenAlpha>();
		_maxCautionWinTween.PlayReverse();
	}
	
	/// <summary>
	/// Parameterless so a UI button can call it; each wrapper only fixes pack size and price, e.g.
	/// 12 units for 100.
	/// </summary>
	public void AddItemShield5()
	{
		AddItemShield( 5,  50);
	}
	
	public void AddItemShield12()
	{
		AddItemShield(12, 100);
	}
	
	public void AddItemShield30()
	{
		AddItemShield(30, 200);
	}
	
	
	/// <summary>
	/// Reads MONEY and SHIELD again instead of using the fields set in Start, so values written
	/// since then by other code are used.
	/// </summary>
	private void AddItemShield(int _addCount, int _costMoney)
	{
		soundMgr.PlaySound("ShopItem");
		curMoney = PlayerPrefs.GetInt("MONEY");
		curShield = PlayerPrefs.GetInt("SHIELD");
		
		// With _maxCount 1000 and a 30 pack the limit is 970: a count of 975 plays the warning and
		// buys nothing, while 970 passes and ends at exactly 1000.
		if(curShield > _maxCount - _addCount){
			_maxCautionWinTween.PlayForward();
		}

		if( curShield <= _maxCount - _addCount ){
			// Short of money, e.g. 80 against a cost of 100: the shortage window opens and
			// ShopWinButton is called; nothing is deducted.
			if(curMoney < _costMoney){
				_needMoreCoin.SetActive(true);
				_SelectWinButton.GetComponent<SelectWinButtonCtrl>().ShopWinButton();
			}
			if(curMoney >= _costMoney){	
				// Both keys are set and then saved together. The label then shows the reduced
				// balance, and ShieldCtrl runs with the new count already stored.
				curMoney -= _costMoney;
				PlayerPrefs.SetInt("MONEY", curMoney);
				curShield += _addCount;
				PlayerPrefs.SetInt("SHIELD", curShield);
				PlayerPrefs.Save();
				curCoinText.text = curMoney.ToString();
				_ItemSelectWin.GetComponent<ItemShieldMgr>().ShieldCtrl();
				Instantiate(GetFx, GetFxPosShield.position, Quaternion.identity);
				soundMgr.PlaySound("Get");
			}
		}
	}
	
	public void AddItemDoubleCoin5()
	{
		AddItemDoubleCoin(5,  50);
	}
	
	public void AddItemDoubleCoin12()
	{
		AddItemDoubleCoin(12, 100);
	}
	
	public void AddItemDoubleCoin30()
	{
		AddItemDoubleCoin(30, 200);
	}
	
	/// <summary>
	/// Same checks and order as AddItemShield, applied to the COIN key, ItemCoinMgr.CoinCtrl and
	/// the double coin effect position.
	/// </summary>
	private void AddItemDoubleCoin(int _addCount, int _costMoney)
	{
		soundMgr.PlaySound("ShopItem");
		curMoney = PlayerPrefs.GetInt("MONEY");
		curCoin = PlayerPrefs.GetInt("COIN");
		
		if(curCoin > _maxCount - _addCount){
			_maxCautionWinTween.PlayForward();
		}

		if( curCoin <= _maxCount - _addCount ){
			if(curMoney < _costMoney){
				_needMoreCoin.SetActive(true);
				_SelectWinButton.GetComponent<SelectWinButtonCtrl>().ShopWinButton();
			}
			if(curMoney >= _costMoney){
				curMoney -= _costMoney;
				PlayerPrefs.SetInt("MONEY", curMoney);
				curCoin += _addCount;
				PlayerPrefs.SetInt("COIN", curCoin);
				PlayerPrefs.Save();
				curCoinText.text = curMoney.ToString();
				_ItemSelectWin.GetComponent<ItemCoinMgr>().CoinCtrl();
				Instantiate(GetFx, GetFxPosDoubleCoin.position, Quaternion.identity);
				soundMgr.PlaySound("Get");
			}
		}
	}
	
	
	public void AddItemSightUp5()
	{
		AddItemSight( 5,  50);
	}
	
	public void AddItemSightUp12()
	{
		AddItemSight(12, 100);
	}
	
	public void AddItemSightUp30()
	{
		AddItemSight(30, 200);
	}
	
	/// <summary>
	/// Same flow over SIGHT. ItemSightMgr.SightCtrl, called after the write, reads SIGHT from
	/// PlayerPrefs, so it shows the new count and hides its empty-stock text.
	/// </summary>
	private void AddItemSight(int _addCount, int _costMoney)
	{
		soundMgr.PlaySound("ShopItem");
		curMoney = PlayerPrefs.GetInt("MONEY");
		curSight = PlayerPrefs.GetInt("SIGHT");
		
		if(curSight > _maxCount - _addCount){
			_maxCautionWinTween.PlayForward();
		}

		if( curSight <= _maxCount - _addCount ){
			if(curMoney < _costMoney){
				_needMoreCoin.SetActive(true);
				_SelectWinButton.GetComponent<SelectWinButtonCtrl>().ShopWinButton();
			}
			if(curMoney >= _costMoney){
				curMoney -= _costMoney;
				PlayerPrefs.SetInt("MONEY", curMoney);
				curSight += _addCount;
				PlayerPrefs.SetInt("SIGHT", curSight);
				PlayerPrefs.Save();
				curCoinText.text = curMoney.ToString();
				_ItemSelectWin.GetComponent<ItemSightMgr>().SightCtrl();
				Instantiate(GetFx, GetFxPosSight.position, Quaternion.identity);
				soundMgr.PlaySound("Get");
			}
		}
	}
	
	public void AddItemChargeUp5()
	{
		AddItemCharge( 5,  50);
	}
	
	public void AddItemChargeUp12()
	{
		AddItemCharge(12, 100);
	}
	
	public void AddItemChargeUp30()
	{
		AddItemCharge(30, 200);
	}
	
	/// <summary>
	/// Same flow over CHARGE with ItemChargeMgr.ChargeCtrl and the charge effect position.
	/// </summary>
	private void AddItemCharge(int _addCount, int _costMoney)
	{
		soundMgr.PlaySound("ShopItem");
		curMoney = PlayerPrefs.GetInt("MONEY");
		curCharge = PlayerPrefs.GetInt("CHARGE");
		
		if(curCharge > _maxCount - _addCount){
			_maxCautionWinTween.PlayForward();
		}

		if( curCharge <= _maxCount - _addCount ){
			if(curMoney < _costMoney){
				_needMoreCoin.SetActive(true);
				_SelectWinButton.GetComponent<SelectWinButtonCtrl>().ShopWinButton();
			}
			if(curMoney >= _costMoney){
				curMoney -= _costMoney;
				PlayerPrefs.SetInt("MONEY", curMoney);
				curCharge += _addCount;
				PlayerPrefs.SetInt("CHARGE", curCharge);
				PlayerPrefs.Save();
				curCoinText.text = curMoney.ToString();
				_ItemSelectWin.GetComponent<ItemChargeMgr>().ChargeCtrl();
				Instantiate(GetFx, GetFxPosCharge.position, Quaternion.identity);
				soundMgr.PlaySound("Get");
			}
		}
	}

}

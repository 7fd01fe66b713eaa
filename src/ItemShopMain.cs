/*
 * Makes the same capped purchases as ItemShop over the same PlayerPrefs keys, packs and prices,
 * but reacts to each outcome differently. A shortage plays a TweenAlpha on _needMoreCoin instead
 * of activating it, and no click sound plays on each attempt. The money label is written only
 * after a successful purchase, not at Start. On success it saves both values, calls the matching
 * item manager on _ItemSelectWin and spawns GetFx at that item's position.
 */
using UnityEngine;

public class ItemShopMain : MonoBehaviour {
	
	private SoundMgr soundMgr;
	
	// curMoney
	public UILabel curMoneyText;
	private int curMoney = 0;
	// Shield
	private int curShield = 0;
	// Coin
	private int curCoin = 0;
	// Sight
	private int curSight = 0;
	// Charge
	private int curCharge = 0;
	
	private TweenColor _fonRedShield;
	private TweenColor _fonRedCoin;
	private TweenColor _fonRedSight;
	private TweenColor _fonRedCharge;
	
	public GameObject _needMoreCoin;
	private TweenAlpha _needMoreCoinTween;
	public GameObject _ItemSelectWin;
	public GameObject _maxCautionWin;
	private TweenAlpha _maxCautionWinTween;
	
	/// <summary>
	/// Same cap as in ItemShop: a pack is refused while the count is above 1000 minus the pack
	/// size.
	/// </summary>
	private int _maxCount = 1000;
	
	public GameObject GetFx;
	public Transform GetFxPosShield;
	public Transform GetFxPosDoubleCoin;
	public Transform GetFxPosCharge;
	public Transform GetFxPosSight;
	
	/// <summary>
	/// _needMoreCoin and _maxCautionWin must each carry a TweenAlpha. The caution tween is played
	/// in reverse here and forward on a refused purchase.
	/// </summary>
	void Start () {
		soundMgr = SoundMgr.instance;
		_needMoreCoinTween = _needMoreCoin.gameObject.GetComponent<TweenAlpha>();
		
		curMoney = PlayerPrefs.GetInt("MONEY");
		curShield = PlayerPrefs.GetInt("SHIELD");
		curCoin = PlayerPrefs.GetInt("COIN");
		curSight = PlayerPrefs.GetInt("SIGHT");
		curCharge = PlayerPrefs.GetInt("CHARGE");

		_maxCautionWinTween = _maxCautionWin.GetComponent<TweenAlpha>();

		_maxCautionWinTween.PlayReverse();
	}
	
	/// <summary>
	/// Button entry points: 5, 12 and 30 units cost 50, 100 and 200, so larger packs cost less per
	/// unit (10, about 8.3, about 6.7).
	/// </summary>
	public void AddItemShield5()
	{
		AddItemShield(  5,  50);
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
	/// Reads stored money and shield count fresh on each call, so changes made since Start by other
	/// code are honoured.
	/// </summary>
	private void AddItemShield(int _addCount, int _costMoney)
	{
		curMoney = PlayerPrefs.GetInt("MONEY");
		curShield = PlayerPrefs.GetInt("SHIELD");

		// The two ifs are exact complements: above the limit only the warning plays, otherwise the
		// money check decides. With a 5 pack the limit is 995, so 996 warns and 995 buys up to
		// 1000.
		if(curShield > _maxCount - _addCount){
			_maxCautionWinTween.PlayForward();
		}

		if( curShield <= _maxCount - _addCount ){
			if(curMoney < _costMoney){
				// Replays the shortage tween; balance and count stay unchanged.
				_needMoreCoinTween.PlayForward();
			}
			if(curMoney >= _costMoney){	
				// Deduct and add, write both keys, then Save once; the label shows the new balance
				// only from this point.
				curMoney -= _costMoney;
				PlayerPrefs.SetInt("MONEY", curMoney);
				curShield += _addCount;
				PlayerPrefs.SetInt("SHIELD", curShield);
				PlayerPrefs.Save();
				curMoneyText.text = curMoney.ToString();
				_ItemSelectWin.GetComponent<ItemShieldMgr>().ShieldCtrl();
				Instantiate(GetFx, GetFxPosShield.position, Quaternion.identity);
				soundMgr.PlaySound("Get");
			}
		}
	}
	
	
	public void AddItemDoubleCoin5()
	{
		AddItemDoubleCoin(  5,  50);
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
	/// Identical flow for COIN with ItemCoinMgr.CoinCtrl.
	/// </summary>
	private void AddItemDoubleCoin(int _addCount, int _costMoney)
	{
		curMoney = PlayerPrefs.GetInt("MONEY");
		curCoin = PlayerPrefs.GetInt("COIN");

		if(curCoin > _maxCount - _addCount){
			_maxCautionWinTween.PlayForward();
		}

		if( curCoin <= _maxCount - _addCount ){
			if(curMoney < _costMoney){
				_needMoreCoinTween.PlayForward();
			}
			if(curMoney >= _costMoney){
				curMoney -= _costMoney;
				PlayerPrefs.SetInt("MONEY", curMoney);
				curCoin += _addCount;
				PlayerPrefs.SetInt("COIN", curCoin);
				PlayerPrefs.Save();
				curMoneyText.text = curMoney.ToString();
				_ItemSelectWin.GetComponent<ItemCoinMgr>().CoinCtrl();
				Instantiate(GetFx, GetFxPosDoubleCoin.position, Quaternion.identity);
				soundMgr.PlaySound("Get");
			}
		}
	}
	
	
	public void AddItemSightUp5()
	{
		AddItemSight(  5,  50);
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
	/// Identical flow for SIGHT. ItemSightMgr.SightCtrl re-reads the new count and hides its
	/// empty-stock text once SIGHT is at least 1.
	/// </summary>
	private void AddItemSight(int _addCount, int _costMoney)
	{
		curMoney = PlayerPrefs.GetInt("MONEY");
		curSight = PlayerPrefs.GetInt("SIGHT");

		if(curSight > _maxCount - _addCount){
			_maxCautionWinTween.PlayForward();
		}

		if( curSight <= _maxCount - _addCount ){
			if(curMoney < _costMoney){
				_needMoreCoinTween.PlayForward();
			}
			if(curMoney >= _costMoney){
				curMoney -= _costMoney;
				PlayerPrefs.SetInt("MONEY", curMoney);
				curSight += _addCount;
				PlayerPrefs.SetInt("SIGHT", curSight);
				PlayerPrefs.Save();
				curMoneyText.text = curMoney.ToString();
				_ItemSelectWin.GetComponent<ItemSightMgr>().SightCtrl();
				Instantiate(GetFx, GetFxPosSight.position, Quaternion.identity);
				soundMgr.PlaySound("Get");
			}
		}
	}
	
	public void AddItemChargeUp5()
	{
		AddItemCharge(  5,  50);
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
	/// Identical flow for CHARGE with ItemChargeMgr.ChargeCtrl.
	/// </summary>
	private void AddItemCharge(int _addCount, int _costMoney)
	{
		curMoney = PlayerPrefs.GetInt("MONEY");
		curCharge = PlayerPrefs.GetInt("CHARGE");

		if(curCharge > _maxCount - _addCount){
			_maxCautionWinTween.PlayForward();
		}

		if( curCharge <= _maxCount - _addCount ){
			if(curMoney < _costMoney){
				_needMoreCoinTween.PlayForward();
			}
			if(curMoney >= _costMoney){
				curMoney -= _costMoney;
				PlayerPrefs.SetInt("MONEY", curMoney);
				curCharge += _addCount;
				PlayerPrefs.SetInt("CHARGE", curCharge);
				PlayerPrefs.Save();
				curMoneyText.text = curMoney.ToString();
				_ItemSelectWin.GetComponent<ItemChargeMgr>().ChargeCtrl();
				Instantiate(GetFx, GetFxPosCharge.position, Quaternion.identity);
				soundMgr.PlaySound("Get");
			}
		}
	}
	
}

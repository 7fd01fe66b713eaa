/*
 * Switches between four item tabs in the shop window and marks which price tiers the saved balance
 * can pay for. Each tab method plays the chosen tab button's TweenPosition and TweenScale forward
 * and the other three in reverse. It then activates only the chosen panel and runs the matching
 * price check. Each price check re-reads MONEY and plays a TweenColor forward on every tier the
 * balance cannot afford and in reverse on those it can. Awake opens the Shield tab, so that tab
 * and its price colours are set when the object wakes.
 */
using UnityEngine;

public class ItemShopWinTapCtrl : MonoBehaviour {
	
	private SoundMgr soundMgr;
	
	/// <summary>
	/// Content panels; exactly one is active after any tab method runs.
	/// </summary>
	public GameObject _ShieldTap;
	public GameObject _DoubleCoinTap;
	public GameObject _SightUpTap;
	public GameObject _ChargeTap;
	
	/// <summary>
	/// Tab buttons. Each needs a TweenPosition and a TweenScale on itself or a child, found with
	/// GetComponentInChildren, or the tab methods throw.
	/// </summary>
	public GameObject _ShieldTapButton;
	public GameObject _DoubleCoinTapButton;
	public GameObject _SightUpTapButton;
	public GameObject _ChargeTapButton;
	
	/// <summary>
	/// Balance used by the price checks; refreshed from PlayerPrefs on every check and not kept in
	/// step otherwise.
	/// </summary>
	private int curMoney;
	
	/// <summary>
	/// Price entries for the 5, 12 and 30 packs; each needs a TweenColor on itself or a child.
	/// </summary>
	public GameObject _Price_Shield5;
	public GameObject _Price_Shield12;
	public GameObject _Price_Shield30;
	
	public GameObject _Price_Coin5;
	public GameObject _Price_Coin12;
	public GameObject _Price_Coin30;
	
	public GameObject _Price_Sight5;
	public GameObject _Price_Sight12;
	public GameObject _Price_Sight30;
	
	public GameObject _Price_Charge5;
	public GameObject _Price_Charge12;
	public GameObject _Price_Charge30;
	
	
	/// <summary>
	/// Needs SoundMgr.instance to be set by the time this Awake runs, since ShieldTap plays a sound
	/// straight away.
	/// </summary>
	private void Awake()
	{
		soundMgr = SoundMgr.instance;
		ShieldTap();
	}
	
	/// <summary>
	/// Forward plays the selected button's tweens toward their end state and reverse sends the rest
	/// back, so a switch animates both the old and the new button.
	/// </summary>
	public void ShieldTap()
	{
		soundMgr.PlaySound("ButtonN");
		_ShieldTapButton.GetComponentInChildren<TweenPosition>().PlayForward();
		_DoubleCoinTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_SightUpTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_ChargeTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_ShieldTapButton.GetComponentInChildren<TweenScale>().PlayForward();
		_DoubleCoinTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_SightUpTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_ChargeTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_ShieldTap.SetActive(true);
		_DoubleCoinTap.SetActive(false);
		_SightUpTap.SetActive(false);
		_ChargeTap.SetActive(false);
		// Price colours are refreshed on every tab switch, so a balance changed by a purchase
		// shows the next time a tab is opened.
		PriceCoinCheck_Shield();
		
	}

	public void DoubleCoinTap()
	{
		soundMgr.PlaySound("ButtonN");
		_ShieldTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_DoubleCoinTapButton.GetComponentInChildren<TweenPosition>().PlayForward();
		_SightUpTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_ChargeTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_ShieldTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_DoubleCoinTapButton.GetComponentInChildren<TweenScale>().PlayForward();
		_SightUpTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_ChargeTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_ShieldTap.SetActive(false);
		_DoubleCoinTap.SetActive(true);
		_SightUpTap.SetActive(false);
		_ChargeTap.SetActive(false);
		PriceCoinCheck_Coin();
	}
	
	public void SightUpTap()
	{
		soundMgr.PlaySound("ButtonN");
		_ShieldTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_DoubleCoinTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_SightUpTapButton.GetComponentInChildren<TweenPosition>().PlayForward();
		_ChargeTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_ShieldTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_DoubleCoinTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_SightUpTapButton.GetComponentInChildren<TweenScale>().PlayForward();
		_ChargeTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_ShieldTap.SetActive(false);
		_DoubleCoinTap.SetActive(false);
		_SightUpTap.SetActive(true);
		_ChargeTap.SetActive(false);
		PriceCoinCheck_Sight();
	}
	
	public void ChargeTap()
	{
		soundMgr.PlaySound("ButtonN");
		_ShieldTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_DoubleCoinTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_SightUpTapButton.GetComponentInChildren<TweenPosition>().PlayReverse();
		_ChargeTapButton.GetComponentInChildren<TweenPosition>().PlayForward();
		_ShieldTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_DoubleCoinTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_SightUpTapButton.GetComponentInChildren<TweenScale>().PlayReverse();
		_ChargeTapButton.GetComponentInChildren<TweenScale>().PlayForward();
		_ShieldTap.SetActive(false);
		_DoubleCoinTap.SetActive(false);
		_SightUpTap.SetActive(false);
		_ChargeTap.SetActive(true);
		PriceCoinCheck_Charge();
	}

	/// <summary>
	/// Tier thresholds match the pack prices 50, 100 and 200 used by the shops. Forward marks a
	/// price unaffordable, reverse affordable. Example: a balance of 150 falls in the third range,
	/// so the 5 and 12 prices reverse and the 30 price plays forward.
	/// </summary>
	public void PriceCoinCheck_Shield(){
		curMoney = PlayerPrefs.GetInt("MONEY");
		
		// The four ranges cover every int without overlap, so exactly one branch runs. A negative
		// balance, or a missing one (GetInt gives 0), lands here.
		if(curMoney < 50){
			_Price_Shield5.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Shield12.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Shield30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 50 && curMoney < 100){
			_Price_Shield5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Shield12.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Shield30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 100 && curMoney < 200){
			_Price_Shield5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Shield12.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Shield30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		// At 200 or more all three prices reverse to the affordable state.
		if(curMoney >= 200){
			_Price_Shield5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Shield12.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Shield30.GetComponentInChildren<TweenColor>().PlayReverse();
		}
	}
	
	/// <summary>
	/// Same tiers and thresholds applied to the double coin prices.
	/// </summary>
	public void PriceCoinCheck_Coin(){
		curMoney = PlayerPrefs.GetInt("MONEY");
		
		if(curMoney < 50){
			_Price_Coin5.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Coin12.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Coin30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 50 && curMoney < 100){
			_Price_Coin5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Coin12.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Coin30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 100 && curMoney < 200){
			_Price_Coin5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Coin12.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Coin30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 200){
			_Price_Coin5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Coin12.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Coin30.GetComponentInChildren<TweenColor>().PlayReverse();
		}
	}
	
	
	/// <summary>
	/// Same tiers for the sight prices.
	/// </summary>
	public void PriceCoinCheck_Sight(){
		curMoney = PlayerPrefs.GetInt("MONEY");
		
		if(curMoney < 50){
			_Price_Sight5.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Sight12.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Sight30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 50 && curMoney < 100){
			_Price_Sight5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Sight12.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Sight30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 100 && curMoney < 200){
			_Price_Sight5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Sight12.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Sight30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 200){
			_Price_Sight5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Sight12.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Sight30.GetComponentInChildren<TweenColor>().PlayReverse();
		}
	}
	
	/// <summary>
	/// Same tiers for the charge prices. The thresholds are written out in each check rather than
	/// read from the shops, so a price change there must be repeated in all four checks.
	/// </summary>
	public void PriceCoinCheck_Charge(){
		curMoney = PlayerPrefs.GetInt("MONEY");
		
		if(curMoney < 50){
			_Price_Charge5.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Charge12.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Charge30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 50 && curMoney < 100){
			_Price_Charge5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Charge12.GetComponentInChildren<TweenColor>().PlayForward();
			_Price_Charge30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 100 && curMoney < 200){
			_Price_Charge5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Charge12.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Charge30.GetComponentInChildren<TweenColor>().PlayForward();
		}
		if(curMoney >= 200){
			_Price_Charge5.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Charge12.GetComponentInChildren<TweenColor>().PlayReverse();
			_Price_Charge30.GetComponentInChildren<TweenColor>().PlayReverse();
		}
	}
}

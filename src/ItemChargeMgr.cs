/*
 * Shows the stored charge item count and the player's choice to use it, kept in PlayerPrefs as
 * CHARGE and USECHARGE, where 1 means use and 2 means don't use. ChargeCtrl matches the count
 * label, empty-stock text, add button and button pair to the stored values. The two public
 * handlers play a click sound, save a new flag and swap the buttons.
 */
using UnityEngine;

public class ItemChargeMgr : MonoBehaviour {
	private SoundMgr soundMgr;
	public UILabel curChargeText;
    public GameObject noChargeItemText;
    public GameObject AddCharge;
    public GameObject useChargeButton;
    public GameObject noneUseChargeButton;
	private int curCharge;
	private int useCharge;
	private TweenColor _fonRed;
	// Use this for initialization
	void Start () {
		soundMgr = SoundMgr.instance;
		ChargeCtrl ();
	}
	public void ChargeCtrl ()
    {

        _fonRed = curChargeText.gameObject.GetComponent<TweenColor>();
        curCharge = PlayerPrefs.GetInt("CHARGE");
		useCharge = PlayerPrefs.GetInt("USECHARGE");
        // With no stock the flag is saved as 2 and the count label's color tween plays forward;
        // the next test is its exact complement.
        if (curCharge < 1) {
			PlayerPrefs.SetInt("USECHARGE",2);
			PlayerPrefs.Save ();
			noChargeItemText.SetActive(true);
			_fonRed.PlayForward();
			AddCharge.SetActive(true);
		}
		if(curCharge >= 1){
			noChargeItemText.SetActive(false);
			_fonRed.PlayReverse();
			AddCharge.SetActive(false);
		}
		// A flag of neither 1 nor 2, such as 0 when the key was never saved, leaves both buttons
		// as they are.
		if (useCharge == 1) {
			useChargeButton.SetActive  (true);
			noneUseChargeButton.SetActive (false);
		}
		if (useCharge == 2) {
			useChargeButton.SetActive  (false);
			noneUseChargeButton.SetActive (true);
		}
        
        curChargeText.text = curCharge.ToString();
    }
    /// <summary>
    /// Turning use on needs at least one stored charge; with 0 in stock the flag is saved as 2
    /// instead.
    /// </summary>
    public void UseItemCharge(){
		soundMgr.PlaySound("ButtonN");
        curCharge = PlayerPrefs.GetInt("CHARGE");
		if (curCharge < 1) {
			useCharge = PlayerPrefs.GetInt("USECHARGE");
			useCharge = 2;
			PlayerPrefs.SetInt("USECHARGE",2);
			PlayerPrefs.Save ();
			useChargeButton.SetActive(false);
			noneUseChargeButton.SetActive(true);
		}
		if (curCharge >= 1) {
			useCharge = PlayerPrefs.GetInt("USECHARGE");
			useCharge = 1;
			PlayerPrefs.SetInt("USECHARGE",1);
			PlayerPrefs.Save ();
			useChargeButton.SetActive(true);
			noneUseChargeButton.SetActive(false);
		}
	}
	/// <summary>
	/// Always saves 2, whatever the stock.
	/// </summary>
	public void NoneUseItemCharge(){		
		soundMgr.PlaySound("ButtonN");
		useCharge = PlayerPrefs.GetInt("USECHARGE");
		useCharge = 2;
		PlayerPrefs.SetInt("USECHARGE",useCharge);
		PlayerPrefs.Save ();
		useChargeButton.SetActive(false);
		noneUseChargeButton.SetActive(true);
	}
}

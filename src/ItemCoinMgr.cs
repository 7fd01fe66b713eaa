/*
 * Shows the stored coin item count and the player's choice to use it, kept in PlayerPrefs as COIN
 * and USECOIN, where 1 means use and 2 means don't use. CoinCtrl matches the count label,
 * empty-stock text, add button and button pair to the stored values. UseItemCoin and
 * NoneUseItemCoin play a click sound, save a new flag and swap the buttons.
 */
using UnityEngine;

public class ItemCoinMgr : MonoBehaviour {
	private SoundMgr soundMgr;
	public UILabel curCoinText;
    public GameObject noCoinItemText;
    public GameObject AddCoin;
    public GameObject useCoinButton;
    public GameObject noneUseCoinButton;
	private int curCoin;
	private int useCoin;
	private Animator _useCoinButtonAnim;
	private Animator _noneUseCoinButtonAnim;
	private TweenColor _fonRed;


	// Use this for initialization
	void Start () {
		soundMgr = SoundMgr.instance;
		CoinCtrl ();
	}

	public void CoinCtrl (){

		_useCoinButtonAnim = useCoinButton.gameObject.GetComponent<Animator> ();
		_noneUseCoinButtonAnim = noneUseCoinButton.gameObject.GetComponent<Animator> ();
		_fonRed = curCoinText.gameObject.GetComponent<TweenColor>();
		curCoin = PlayerPrefs.GetInt("COIN");
		useCoin = PlayerPrefs.GetInt("USECOIN");
		// With no coins the flag is saved as 2 and the count label's color tween plays forward;
		// the next test is its exact complement.
		if (curCoin < 1) {			
			PlayerPrefs.SetInt("USECOIN",2);
			PlayerPrefs.Save ();
			noCoinItemText.SetActive(true);
			_fonRed.PlayForward();
			AddCoin.SetActive(true);

		}
		if(curCoin >= 1){
			noCoinItemText.SetActive(false);
			_fonRed.PlayReverse();
			AddCoin.SetActive(false);
		}
		// A flag of neither 1 nor 2, such as 0 when the key was never saved, leaves both buttons
		// unchanged.
		if (useCoin == 1) {
			useCoinButton.SetActive  (true);
			noneUseCoinButton.SetActive (false);
		}
		if (useCoin == 2) {
			useCoinButton.SetActive  (false);
			noneUseCoinButton.SetActive (true);
		}
		curCoinText.text = curCoin.ToString();

	}
	public void UseItemCoin(){
		soundMgr.PlaySound("ButtonN");

		curCoin = PlayerPrefs.GetInt("COIN");
		// Use is saved as 1 only when at least one coin is stored; with 0 it is saved as 2.
		if (curCoin < 1) {
			useCoin = PlayerPrefs.GetInt("USECOIN");
			useCoin = 2;
			PlayerPrefs.SetInt("USECOIN",2);
			PlayerPrefs.Save ();
			useCoinButton.SetActive(false);
			noneUseCoinButton.SetActive(true);
		}
		if (curCoin >= 1) {
			useCoin = PlayerPrefs.GetInt("USECOIN");
			useCoin = 1;
			PlayerPrefs.SetInt("USECOIN",1);
			PlayerPrefs.Save ();
			useCoinButton.SetActive(true);
			noneUseCoinButton.SetActive(false);
		}
	}
	/// <summary>
	/// Always saves 2, whatever the stock.
	/// </summary>
	public void NoneUseItemCoin(){
		soundMgr.PlaySound("ButtonN");
		useCoin = PlayerPrefs.GetInt("USECOIN");
		useCoin = 2;
		PlayerPrefs.SetInt("USECOIN",useCoin);
		PlayerPrefs.Save ();
		useCoinButton.SetActive(false);
		noneUseCoinButton.SetActive(true);
	}


}

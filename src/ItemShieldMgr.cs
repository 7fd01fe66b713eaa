/*
 * Shows the stored shield item count and the player's choice to use it, kept in PlayerPrefs as
 * SHIELD and USESHIELD, where 1 means use and 2 means don't use. ShieldCtrl matches the count
 * label, empty-stock text, add button and the use/don't-use button pair to the stored values.
 * UseItemShield and NoneUseItemShield play a click sound, save a new flag and swap which button is
 * shown, and ShieldCtrl can be called again to refresh the screen.
 */
using UnityEngine;

public class ItemShieldMgr : MonoBehaviour {
	private SoundMgr soundMgr;
	public UILabel curShieldText;
    public GameObject noShieldItemText;
    public GameObject AddShield;
    public GameObject useShieldButton;
    public GameObject noneUseShieldButton;
	private int curShield;
	private int useShieldValue;
	private Animator _useShieldButtonAnim;
	private Animator _noneUseShieldButtonAnim;
	private TweenColor _fonRed;
	private UIPlayAnimation _fonAnim;



	// Use this for initialization
	void Start () {
		soundMgr = SoundMgr.instance;
		ShieldCtrl ();
	}
	public void ShieldCtrl ()
    {


		_useShieldButtonAnim = useShieldButton.gameObject.GetComponent<Animator> ();
		_noneUseShieldButtonAnim = noneUseShieldButton.gameObject.GetComponent<Animator> ();

		_fonRed = curShieldText.gameObject.GetComponent<TweenColor>();
		_fonAnim = curShieldText.gameObject.GetComponent<UIPlayAnimation>();
        curShield = PlayerPrefs.GetInt("SHIELD");
		useShieldValue = PlayerPrefs.GetInt("USESHIELD");
        // With no shields the flag is saved as 2, the empty text and add button appear and the
        // count label's color tween plays forward; the next test is its exact complement and plays
        // the tween back.
        if (curShield < 1) {
			PlayerPrefs.SetInt("USESHIELD",2);
			PlayerPrefs.Save ();
			noShieldItemText.SetActive(true);
			_fonRed.PlayForward();
			AddShield.SetActive(true);
		}
		if(curShield >= 1){
			noShieldItemText.SetActive(false);
			_fonRed.PlayReverse();
			AddShield.SetActive(false);
			
		}
		// A flag of neither 1 nor 2, such as 0 when the key was never saved, leaves both buttons
		// as they are.
		if (useShieldValue == 1) {
			useShieldButton.SetActive  (true);
			noneUseShieldButton.SetActive (false);
		}
		if (useShieldValue == 2) {
			useShieldButton.SetActive  (false);
			noneUseShieldButton.SetActive (true);
		}
        
        curShieldText.text = curShield.ToString();
    }
    /// <summary>
    /// Use is saved as 1 only when at least one shield is stored; with 0 in stock it is saved as 2,
    /// so the don't-use button shows.
    /// </summary>
    public void UseItemShield(){
		soundMgr.PlaySound("ButtonN");
        curShield = PlayerPrefs.GetInt("SHIELD");
		if (curShield < 1) {
			
			useShieldValue = PlayerPrefs.GetInt("USESHIELD");
			useShieldValue = 2;
			PlayerPrefs.SetInt("USESHIELD",2);
			PlayerPrefs.Save ();
			useShieldButton.SetActive(false);
			noneUseShieldButton.SetActive(true);

		}
		if (curShield >= 1) {
			useShieldValue = PlayerPrefs.GetInt("USESHIELD");
			useShieldValue = 1;
			PlayerPrefs.SetInt("USESHIELD",1);
			PlayerPrefs.Save ();

			useShieldButton.SetActive(true);
			noneUseShieldButton.SetActive(false);
		}
	}
	/// <summary>
	/// Always saves 2 and shows the don't-use button, whatever the stock.
	/// </summary>
	public void NoneUseItemShield(){
		soundMgr.PlaySound("ButtonN");
		useShieldValue = PlayerPrefs.GetInt("USESHIELD");
			useShieldValue = 2;
		PlayerPrefs.SetInt("USESHIELD",useShieldValue);
		PlayerPrefs.Save ();
		useShieldButton.SetActive(false);
		noneUseShieldButton.SetActive(true);
	}


}

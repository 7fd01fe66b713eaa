/*
 * Shows the stored sight item count and keeps the USESIGHT choice in PlayerPrefs in step with it.
 * SightCtrl redraws the count, the empty-stock text and the use toggle from saved values, and runs
 * at Start and after a shop purchase. UseItemSight and NoneUseItemSight switch the choice.
 */
using UnityEngine;

public class ItemSightMgr : MonoBehaviour {
	
	private SoundMgr soundMgr;
	public UILabel curSightText;
	public GameObject noSightItemText;
	
	public GameObject AddSight;
	
	public GameObject useSightButton;
	public GameObject noneUseSightButton;
	
	private int curSight;
	private int useSight;
	
	private Animator _useSightButtonAnim;
	private Animator _noneUseSightButtonAnim;
	
	private TweenColor _fonRed;

	void Start () {
		soundMgr = SoundMgr.instance;
		SightCtrl();
	}
	
	public void SightCtrl()
	{
		_useSightButtonAnim = useSightButton.gameObject.GetComponent<Animator>();
		_noneUseSightButtonAnim = noneUseSightButton.gameObject.GetComponent<Animator>();
		_fonRed = curSightText.gameObject.GetComponent<TweenColor>();
		
		curSight = PlayerPrefs.GetInt("SIGHT");
		useSight = PlayerPrefs.GetInt("USESIGHT");
		// With no stock the choice is forced to 2 and saved, so an empty item cannot stay
		// selected; the count's colour tween plays forward.
		if(curSight < 1){
			// 0:default   1:use   2:none
			useSight = 2;
			PlayerPrefs.SetInt("USESIGHT", 2);
			PlayerPrefs.Save();
			noSightItemText.SetActive(true);
			_fonRed.PlayForward();
			AddSight.SetActive(true);
		}
		if(curSight >= 1){
			noSightItemText.SetActive(false);
			_fonRed.PlayReverse();
			AddSight.SetActive(false);
		}
		
		// A value of 0 with stock matches neither branch, leaving both buttons as they are.
		if(useSight == 1){
			useSightButton.SetActive(true);
			noneUseSightButton.SetActive(false);
		}else if(useSight == 2){
			useSightButton.SetActive(false);
			noneUseSightButton.SetActive(true);
		}

		curSightText.text = curSight.ToString();
	}
	
	public void UseItemSight()
	{
		soundMgr.PlaySound("ButtonN");
		
		curSight = PlayerPrefs.GetInt("SIGHT");
		// Selecting is refused when the count is below 1: the choice becomes 2 instead of 1.
		if(curSight < 1){
			useSight = PlayerPrefs.GetInt("USESIGHT");
			useSight = 2;
			PlayerPrefs.SetInt("USESIGHT", useSight);
			PlayerPrefs.Save();
			useSightButton.SetActive(false);
			noneUseSightButton.SetActive(true);
		}else if(curSight >= 1){
			useSight = PlayerPrefs.GetInt("USESIGHT");
			useSight = 1;
			PlayerPrefs.SetInt("USESIGHT", useSight);
			PlayerPrefs.Save();
			useSightButton.SetActive(true);
			noneUseSightButton.SetActive(false);
		}
	}
	
	/// <summary>
	/// Clears the choice whatever the stock.
	/// </summary>
	public void NoneUseItemSight()
	{
		soundMgr.PlaySound("ButtonN");
		
		useSight = PlayerPrefs.GetInt("USESIGHT");
		useSight = 2;
		PlayerPrefs.SetInt("USESIGHT", useSight);
		PlayerPrefs.Save();
		useSightButton.SetActive(false);
		noneUseSightButton.SetActive(true);
	}
	
}

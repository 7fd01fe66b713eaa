using UnityEngine;

public class LocalPopUpListCtrl : MonoBehaviour
{
	public UIPopupList LanguagePopUpList;
	string StartLanguage;
	string ChangeLanguage;
	public GameObject RestartWindow;
	TweenAlpha RestartWInTweenAlpha;
	
	public Font JpFont;
	public Font KrFont;
	/// <summary>
	/// StartLanguage is read only here, so ResetByLanguage compares against the language saved when
	/// this object woke.
	/// </summary>
	void Awake ()
	{
		//현재 선택되어 있는 으로컬로 팝업을 알려준다.
		StartLanguage = PlayerPrefs.GetString("LANGUAGE");
		RestartWInTweenAlpha = RestartWindow.GetComponent<TweenAlpha>();
	}
	
	/// <summary>
	/// Saves right away so the popup choice is still there after a restart.
	/// </summary>
	public void LanguageSetUp ()
	{
		string CurLanguage = LanguagePopUpList.value; //현재 팝업이 선택되는 언어
		PlayerPrefs.SetString("LANGUAGE",CurLanguage);
		PlayerPrefs.Save();
	}
	
	public void ResetByLanguage ()
	{
		string CurLanguage = PlayerPrefs.GetString("LANGUAGE"); //현재 팝업이 선택되는 언어
		ChangeLanguage = CurLanguage;
		
		// The restart window fades in only when the saved language differs from the one at start.
		if(StartLanguage != ChangeLanguage)
		{
			RestartWInTweenAlpha = RestartWindow.GetComponent<TweenAlpha>();
			RestartWInTweenAlpha.PlayForward();
		}
	}
	
	public void LocalFontChange()
	{
		string NowlLanguage = LanguagePopUpList.value; //현재 팝업이 선택되는 언어
	
	//ChangeFont
		
		Localization.language = NowlLanguage;
		
		// Japanese gets JpFont, while English and Korean both get KrFont. Any other value leaves
		// label fonts as they are.
		if(NowlLanguage == "日本語")
		{
			UILabel[] myLabel = GameObject.Find("UI Root").GetComponentsInChildren<UILabel>(true);
			
			foreach(UILabel temp in myLabel)
			{
				temp.trueTypeFont = JpFont;
			}
		}
		
		if(NowlLanguage == "English")
		{
			UILabel[] myLabel = GameObject.Find("UI Root").GetComponentsInChildren<UILabel>(true);
			
			foreach(UILabel temp in myLabel)
			{
				temp.trueTypeFont = KrFont;
			}
		}
		
		if(NowlLanguage == "한국어")
		{
			UILabel[] myLabel = GameObject.Find("UI Root").GetComponentsInChildren<UILabel>(true);
			
			foreach(UILabel temp in myLabel)
			{
				temp.trueTypeFont = KrFont;
			}
		}
	}
}

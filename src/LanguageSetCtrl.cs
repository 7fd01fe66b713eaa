using UnityEngine;

//첫째로 로컬언어의 설정이 있는지 없는지를 체크한다.
//있으면 평가 없으면 생성후 평가

public class LanguageSetCtrl : MonoBehaviour 
{
	private string SelectLaguage; //카툰 로컬라이즈 제이슨 언어
	private string DeviceLaguage; //폰 언어
	
	/// <summary>
	/// A language is chosen only when none is saved yet; a saved choice is left as it is.
	/// </summary>
	void Awake()
	{
		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");
		DeviceLaguage = Application.systemLanguage.ToString();

		//저장 된 언어가 없다면
		if(SelectLaguage == string.Empty)
		{
			//디바이스 언어가 한글이면
			if(DeviceLaguage == "Korean")
			{	
				// These names must match the Localization language names and the strings the font
				// scripts compare against.
				SelectLaguage = "한국어";
				PlayerPrefs.SetString("LANGUAGE",SelectLaguage);
				Localization.language = SelectLaguage;
			}
			
			//디바이스 언어가 일본어면
			 if(DeviceLaguage == "Japanese")
			 {
				SelectLaguage = "日本語";
				PlayerPrefs.SetString("LANGUAGE",SelectLaguage);
				Localization.language = SelectLaguage;
			}
			
			// Any device language other than Korean or Japanese falls back to English.
			if(DeviceLaguage != "Korean" && DeviceLaguage != "Japanese")
			{
				SelectLaguage = "English";
				PlayerPrefs.SetString("LANGUAGE",SelectLaguage);
				Localization.language = SelectLaguage;
			}
			
			SetLanguage();
		}
	}
	
	public void SetLanguage () 
	{
		PlayerPrefs.Save();
		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");
	}
}

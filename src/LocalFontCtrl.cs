using UnityEngine;

//첫째로 로컬언어의 설정이 있는지 없는지를 체크한다.
//있으면 평가 없으면 생성후 평가

//[선생님 팁]
//Localization == 로컬라이징
//로컬라이징 == 카툰만들어놓은 일본어 키를 이용해서 언어를 교체시키는 것.
//로컬 = 폰언어 (Application.systemLanguage , 앱실정)
//로컬 = 초반에 카툰이 폰언어를 받아서 변경시키는 그런 언어에 대한 것.

public class LocalFontCtrl : MonoBehaviour 
{
	public Font GoFont; //생성될때 변경할 폰트 (일본어)
	private string SelectLaguage;
	
	void Awake()
	{
		//중요합니다.

		SelectLaguage = PlayerPrefs.GetString("LANGUAGE"); //선택된 언어 받아옴.
		
		if(SelectLaguage == "日本語")
		{
			// Needs an object named "UI Root". Passing true includes inactive labels, so hidden
			// panels also get the Japanese font. Other languages keep their prefab fonts.
			UILabel[] myLabel = GameObject.Find("UI Root").GetComponentsInChildren<UILabel>(true);
			
			foreach(UILabel temp in myLabel)
			{
				temp.trueTypeFont = GoFont;	
			}
		}

		else
		{
			
		}

	}
}

using UnityEngine;

public class PlayerPrefsCtrl : MonoBehaviour 
{
	//재시작 시 사용 아이템 초기화
	public void ResetUseValue () 
	{
		// Item flags reset to 2 and sound, music and vibrate reset to 0. Save writes everything to
		// disk.
		PlayerPrefs.SetInt("USESHIELD",2);
		PlayerPrefs.SetInt("USECOIN",2);
		PlayerPrefs.SetInt("USECHARGE",2);
		PlayerPrefs.SetInt("USESIGHT",2);
		
		PlayerPrefs.SetInt("SoundOnOff",0);
		PlayerPrefs.SetInt("MusicOnOff",0);
		PlayerPrefs.SetInt("VIBRATE",0);
		
		//일일갱신하여 게임을 시작했을 때 0,0 (1번캐릭, 1번맵이 선택되야함)
		//선택캐릭, 선택맵 초기화
    	PlayerPrefs.SetInt("selectedPlayer",0);
		PlayerPrefs.SetInt("selectedMap",0);
		
		PlayerPrefs.Save();
	}
}

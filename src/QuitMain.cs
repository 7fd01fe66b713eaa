using UnityEngine;

public class QuitMain : MonoBehaviour 
{
	public GameObject QuitWin;
	
	public GameObject QuitCam;
	public GameObject MainCam;
	
	void Update () 
	{
		// Escape and the pause button both freeze time and show QuitCam in place of MainCam;
		// QuitGameOff swaps the cameras back.
		if (Input.GetKey ("escape")) 
		{
			//Quit창이 커지기 + 전체 게임(일시멈추기) Pause(bool)
			QuitWin.GetComponentInChildren<TweenScale>().PlayForward();
			//게임을 멈추기
			Time.timeScale = 0;
			
			QuitCam.SetActive(true);		
			MainCam.SetActive(false);		
		}
	}
	
	public void PauseBtnClick()
	{
		Time.timeScale = 0;
		QuitCam.SetActive(true);		
		MainCam.SetActive(false);		
	}
	
	public void QuitGameOn()
	{
		//0.6초 이후에 QuitGame을 실행하세요.
		Time.timeScale = 1;
		Invoke("QuitGame",0.6f);
	}	
	
	void QuitGame()
	{
		Application.Quit ();
	}
	
	public void QuitGameOff () //계속하기 False로 돌림
	{
		MainCam.SetActive(true);		
		QuitCam.SetActive(false);		
		
		//창 작아지기 + 전체 게임 켜짐
		Time.timeScale = 1;
	}
	
}

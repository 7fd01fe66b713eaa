using UnityEngine;

public class Quit : MonoBehaviour 
{
	
	public GameObject QuitWin;
	
	void Update () 
	{
		// GetKey is true on every frame while escape is held, so the tween and pause are
		// re-applied each frame.
		if (Input.GetKey ("escape")) 
		{
			//Quit창이 커지기 + 전체 게임(일시멈추기) Pause(bool)
			QuitWin.GetComponentInChildren<TweenScale>().PlayForward();
			//게임을 멈추기
			Time.timeScale = 0;
		}
	}
	
	public void PauseBtnClick()
	{
		Time.timeScale = 0;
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
		//창 작아지기 + 전체 게임 켜짐
		Time.timeScale = 1;
	}
}

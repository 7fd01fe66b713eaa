using UnityEngine;

public class LoadingSelectCharScene : MonoBehaviour
{
	public void LoadSelectChar()
	{
		Application.LoadLevelAsync("SelectChar");
	}

	//실행시키기만 전날 0.8초 후에 로딩로비씬으로 이동
	public void LoadLobby ()
	{
		// Waits 0.8 seconds of scaled game time before loading the lobby.
		Invoke("LoadLobbyGo",0.8f);
	}
	
	void LoadLobbyGo ()
	{
		Application.LoadLevelAsync("Lobby");
	}
	
}

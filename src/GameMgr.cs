/*
 * Holds the game-wide state for a round. It applies the saved sound setting, opens the result
 * screen on game over, and handles restart, character select, pause and continue by changing
 * Time.timeScale and loading scenes. Instance finds the component in the scene, or creates an
 * object named GameMgr, the first time it is read.
 */
using UnityEngine;
using System.Collections;

public class GameMgr : MonoBehaviour {

	private static GameMgr _instance;
	public static GameMgr Instance{
		get{
			if(!_instance){
				_instance = FindObjectOfType(typeof(GameMgr)) as GameMgr;
				if(!_instance){
					_instance = new GameObject("GameMgr").AddComponent(typeof(GameMgr)) as GameMgr;
				}
			}
			return _instance;
		} 
	}

	public bool isGameOver;

	public GameObject resultWindow;
	public GameObject QuitWindowMain;
	public GameObject fireworks;
	public GameObject GageDanger;
	TweenVolume GageDangerVolume;

	TweenPosition tweenGage;

	int soundValue;
	int musicValue;

	public GameObject GachaChaCheckWin;

	void Start () {
		soundValue = PlayerPrefs.GetInt ("SoundOnOff");
		// SoundOnOff 0 means sound on and 1 means muted. Any other value leaves the listener
		// volume as it is.
		if (soundValue == 0) {
			AudioListener.volume = 1f;
		}
		if (soundValue == 1) {
			AudioListener.volume = 0.0f;
		}

		GageDangerVolume = GageDanger.GetComponent<TweenVolume> ();
		GageDangerVolume.PlayReverse();
	}

	public void isgameOver(){
		// Game over runs the game at 60% speed instead of stopping it, so the result window's
		// tweens and fireworks keep playing.
		Time.timeScale = 0.6f;

		QuitWindowMain.SetActive (false);

		resultWindow.SetActive(true);

		GageDangerVolume.PlayForward ();
		fireworks.SetActive (true);

		GachaChaCheckWin.SetActive (true);
	}

	public void reStart(){
		Invoke ("reStartOn", 0.5f);
	}

	void reStartOn(){
		Application.LoadLevel ("Main");
		// timeScale is global and stays the same after a scene load, so it has to go back to 1
		// here or the new round would stay slowed.
		Time.timeScale = 1f;

		resultWindow.SetActive(false);
		QuitWindowMain.SetActive (true);
	}

	public void SelectChar(){
		StartCoroutine (SelectCharOn ());
	}
	IEnumerator SelectCharOn(){
		Time.timeScale = 1f;				
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("SelectChar");		
	}
	public void Pause(){
		// Invoke runs on scaled time, so the freeze starts half a second of game time after the
		// call.
		Invoke ("PauseOn", 0.5f);
	}

	void PauseOn(){
		Time.timeScale = 0f;
	}

	public void Countinue(){
		StartCoroutine (CountinueOn ());
	}
	IEnumerator CountinueOn(){
		Time.timeScale = 1f;
		yield return new WaitForSeconds (0.5f);
	}
}

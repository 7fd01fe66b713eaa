/*
 * After a one-second delay, loads the "Main" scene asynchronously and, each frame until it
 * finishes, shows progress as a rounded percentage in a label and as a fraction on LoadingBar's
 * slider.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {

	public UILabel textscript;
	private UISlider script;
	private UISlider scriptPercent;
	public GameObject LoadingBar;
	private AsyncOperation async;
	private bool isLoadGame;

	void Start () {
		scriptPercent = LoadingBar.GetComponent<UISlider>();
		Invoke ("TipCount", 1f);
	}

	void TipCount () {
		StartCoroutine ("StartLoad");
	}

	public IEnumerator StartLoad()
	{
		if(!isLoadGame){
			isLoadGame = true;
			AsyncOperation async = Application.LoadLevelAsync("Main");
			while (!async.isDone)
			{
				var p = async.progress * 100;
				// Progress 0.456 becomes 45.6 and then shows as "46".
				int pRounded = Mathf.RoundToInt(p);
				textscript.text = pRounded.ToString();
				scriptPercent.sliderValue = async.progress;

				yield return true;
			}
		}
	}
}

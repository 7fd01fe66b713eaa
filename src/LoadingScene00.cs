  /*
   * Loads the SelectChar scene in the background as soon as this scene starts, and each frame
   * until the load finishes it shows the progress as a whole-number percentage label and as the
   * slider's value.
   */
  using UnityEngine;
using System.Collections;

public class LoadingScene00 : MonoBehaviour
{
	public UILabel textscript;//로딩 퍼센트

	UISlider script;
	UISlider scriptPercent;
	public GameObject LoadingBar;

	AsyncOperation async = null;
  	bool isLoadGame = false;

	public IEnumerator StartLoad()
	{
		// The flag lets only the first run start a load, so a second run of this coroutine does
		// nothing.
		if (isLoadGame == false) { isLoadGame = true;
	    AsyncOperation async = Application.LoadLevelAsync("SelectChar");
	    while (!async.isDone) {
			// Progress runs from 0 to 1, so 0.456 shows as 46.
			float p = async.progress * 100F;
			int pRounded = Mathf.RoundToInt(p);
			textscript.text = pRounded.ToString ();

			//UiSlider안의 값이 변한다_큰카툰 적용됨
 			scriptPercent.sliderValue = async.progress;

	        yield return true;
			}
      }
	}

	void Start()
	{
		//UiSlider컴퍼넌트 연결
		scriptPercent = LoadingBar.GetComponent<UISlider>();

		//로딩씬 실행
		StartCoroutine("StartLoad");
	}
}

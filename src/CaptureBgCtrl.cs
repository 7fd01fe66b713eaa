using UnityEngine;

/// <summary>
/// One capture background per stage, in the stage order of SelectMap; at most one is shown.
/// </summary>
public class CaptureBgCtrl : MonoBehaviour {

	public GameObject[] CaptureBg = new GameObject[6];

	public void selectMapBgSetting(int mapNum) {
		for (int i = 0; i < CaptureBg.Length; i++) {
			CaptureBg[i].SetActive (i == mapNum);
		}
	}

	/// <summary>
	/// Shows the background of the saved stage.
	/// </summary>
	public void CaptureBgSetting() {
		selectMapBgSetting (PlayerPrefs.GetInt ("selectedMap"));
	}

	public void CaptureBgOff() {
		foreach (GameObject bg in CaptureBg) {
			bg.SetActive (false);
		}
	}
}

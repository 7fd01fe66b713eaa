using UnityEngine;

/// <summary>
/// Shows the saved coin balance (MONEY) on the lobby's coin display.
/// </summary>
public class curCoinCtrl : MonoBehaviour {

	public UILabel curCoinText;

	void Start () {
		AddCoin ();
	}

	public void AddCoin () {
		curCoinText.text = PlayerPrefs.GetInt ("MONEY").ToString ();
	}
}

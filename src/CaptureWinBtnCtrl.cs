using UnityEngine;

/// <summary>
/// Refreshes what the capture view shows from the saved progress: depth, rank and character from
/// GoWin, and the stage name from GoWinMap.
/// </summary>
public class CaptureWinBtnCtrl : MonoBehaviour {

	public GameObject _GoWin;
	public GameObject _GoWinMap;

	public void CheckCapSetting() {
		_GoWin.GetComponent<GoWin> ().charMoveGo ();
		_GoWinMap.GetComponent<GoWinMap> ().MapMove ();
	}
}

using UnityEngine;

/// <summary>
/// Keeps which characters are owned: "Player"+n holds 1 once character n is owned, and
/// BUYCHARCOUNT the number owned, which SelectMap's stage conditions read.
/// </summary>
public class SelectChar : MonoBehaviour {

	// The score-meter draw gives character numbers up to 19.
	private int MaxCharCount = 20;

	public void GachaCharGet(int n) {
		PlayerPrefs.SetInt ("Player" + n, 1);

		int buyCharCount = 0;
		for (int i = 0; i < MaxCharCount; i++) {
			buyCharCount += PlayerPrefs.GetInt ("Player" + i);
		}
		PlayerPrefs.SetInt ("BUYCHARCOUNT", buyCharCount);
		PlayerPrefs.Save ();
	}
}

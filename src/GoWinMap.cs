/*
 * Shows the selected map's name in the saved language: MapMove reads LANGUAGE and selectedMap from
 * PlayerPrefs and indexes one of three parallel six-entry name arrays; Start calls it once, and
 * later calls refresh the label.
 */
using UnityEngine;

public class GoWinMap : MonoBehaviour {
	private int currentMap;
	public UILabel selectMapText;
	private string SelectLaguage;
	private static string[] labelMapList_Kor =
	{ "지중해", "바다폭풍", "공장", "과자나라", "장난감나라", "별빛숲" };
	private static string[] labelMapList_Eng =
	{ "Blue Ocean", "Storm", "Factory", "Cookie Land", "Toy Land", "Star Forest"};
	private static string[] labelMapList_Jap =
	{ "ブルーオーシャン", "あらしのたいよう", "ファクトリー", "クッキーランド", "トイーランド", "スターフォレスト" };

	// Use this for initialization

	void Awake()
    {
		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");	}
	void Start ()
	{
	
		MapMove ();

	}
	public void MapMove ()
	{
		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");
		// A missing selectedMap key keeps the current value; the index must be 0 to 5.
		currentMap = PlayerPrefs.GetInt ("selectedMap", currentMap);

		if (SelectLaguage == "한국어"){
		selectMapText.text = labelMapList_Kor [currentMap];
		}
		if (SelectLaguage == "English"){
			selectMapText.text = labelMapList_Eng [currentMap];
		}
		if (SelectLaguage == "日本語"){
			selectMapText.text = labelMapList_Jap [currentMap];
		}
	}
}

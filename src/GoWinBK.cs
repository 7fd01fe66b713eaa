/*
 * Builds a character showcase on the result screen. Start reads the language and total score,
 * writes the score and the rank title for its score band from inline strings per language, then
 * clones every character prefab at the far-right marker and calls charMove. The charMoveOn
 * coroutine reads the selected character index, renames that clone and sets its name label. It
 * then spreads all clones over five markers so the selected one sits in the middle playing its
 * scale tween forward while the others play theirs in reverse.
 */
using UnityEngine;
using System.Collections;

public class GoWinBK : MonoBehaviour {
	private int totScore;
	public UILabel topPlayScoreText;
	public UILabel AchieveText;
	public Transform markerLeft2;
	public Transform markerLeft;
	public Transform markerMiddle;
	public Transform markerRight;
	public Transform markerRight2;
	public Transform[] charsPrefabs;
	private GameObject[] chars;
	private int currentChar;
	private int _selectChar;
	private TweenScale tweenScale;
	public UILabel selectCharText;
	/// <summary>
	/// Both chars and these 18-entry name arrays are indexed by the same selected-character value,
	/// so the prefab order in charsPrefabs must match the name order for the label to describe the
	/// clone in the middle.
	/// </summary>
	private static string[] labelCharList_Kor =
	{ "프로토-X", "곰돌이", "아저C", "버스컹버스컹", "야옹이", "서커스몽", "꾹꾹냥", "너어구리", "자파구리", "다정이", "로보타", "웰시", "매그니소",
		"배추양", "총각무", "댄스킹", "리싸이클", "다크히어로" };
	private static string[] labelCharList_Eng =
	{ "Proto-X", "Bear", "Ancle", "Busking", "Catty", "Circus Monkey", "Massage Cat", "Racoon", "White Racoon", "Red Shawl Rabbit",
		"Robota", "Welsy", "Magneso", "Cabbage", "Radish", "Dance King", "Recycle", "Dark Hero" };
	private static string[] labelCharList_Jap =
	{ "プロト-X", "くま", "おじさん", "バスキング", "キティ", "サーカスモンキー", "マッサージキャット", "タヌキ", "白いタヌキ", "ウサギ", "ロボタ", "ウェルシュ", "メグニソ",
		"レディーハクサイ", "ミスターダイコン", "ダンスキング", "リサイクル", "ダークヒーロー" };

	private string SelectLaguage;
	void Awake()
	{

		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");
	}
	void Start ()
	{
		// The language is read again although Awake already stored it, so Start uses the value
		// saved at this moment.
		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");

		totScore = PlayerPrefs.GetInt("TOT_SCORE");
		topPlayScoreText.text = totScore + " m".ToString();
		// Same nine disjoint bands as the rank arrays in GoWin: a score of 450 matches only the
		// 400 to 499 test, and a language other than the three exact strings leaves AchieveText
		// unchanged.
		if (totScore < 60)
		{			if(SelectLaguage == "한국어"){
				AchieveText.text = "<초급 다이버>".ToString();
			}
			if (SelectLaguage == "English")
			{
				AchieveText.text = "<Junior Skin Diver>".ToString();
			}
			if (SelectLaguage == "日本語")
			{
				AchieveText.text = "<ジュニア ダイバー>".ToString();
			}
		}
		if (59< totScore && totScore < 120)
		{

						if(SelectLaguage == "한국어"){
				AchieveText.text = "<스쿠버 다이버>".ToString();
			}
			if (SelectLaguage == "English")
			{
				AchieveText.text = "<Scuba Diver>".ToString();
			}
			if (SelectLaguage == "日本語")
			{
				AchieveText.text = "<スキューバ ダイバー>".ToString();
			}
		}
		if(119 < totScore && totScore < 200)
		{

						if(SelectLaguage == "한국어"){
				AchieveText.text = "<어드밴스드 다이버>".ToString();
			}
			if (SelectLaguage == "English")
			{
				AchieveText.text = "<Advanced Scuba Diver>".ToString();
			}
			if (SelectLaguage == "日本語")
			{
				AchieveText.text = "<アドバンスト ダイバー>".ToString();
			}
		}
		if(199 < totScore && totScore < 300)
		{

						if(SelectLaguage == "한국어"){
				AchieveText.text = "<마스터 스쿠버 다이버>".ToString();
			}
			if (SelectLaguage == "English")
			{
				AchieveText.text = "<Master Scuba Diver>".ToString();
			}
			if (SelectLaguage == "日本語")
			{
				AchieveText.text = "<マスター ダイバー>".ToString();
			}
		}
		if(299 < totScore && totScore < 400)
		{

						if(SelectLaguage == "한국어"){
				AchieveText.text = "<스페셜티 다이버>".ToString();
			}
			if (SelectLaguage == "English")
			{
				AchieveText.text = "<Specialty Diver>".ToString();
			}
			if (SelectLaguage == "日本語")
			{
				AchieveText.text = "<スキン ダイバー>".ToString();
			}
		}
		if(399 < totScore && totScore < 500)
		{

						if(SelectLaguage == "한국어"){
				AchieveText.text = "<테크니컬 다이버>".ToString();
			}
			if (SelectLaguage == "English")
			{
				AchieveText.text = "<Technical Diver>".ToString();
			}
			if (SelectLaguage == "日本語")
			{
				AchieveText.text = "<テクニカル ダイバー>".ToString();
			}
		}
		if(499 < totScore && totScore < 600)
		{

						if(SelectLaguage == "한국어"){
				AchieveText.text = "<인간 물개>".ToString();
			}
			if (SelectLaguage == "English")
			{
				AchieveText.text = "<Human Seal>".ToString();
			}
			if (SelectLaguage == "日本語")
			{
				AchieveText.text = "<人間オットセイ>".ToString();
			}
		}
		if(599 < totScore && totScore < 700)
		{

						if(SelectLaguage == "한국어"){
				AchieveText.text = "<바다의 자손>".ToString();
			}
			if (SelectLaguage == "English")
			{
				AchieveText.text = "<Child of Ocean>".ToString();
			}
			if (SelectLaguage == "日本語")
			{
				AchieveText.text = "<海の子孫>".ToString();
			}
		}
		// Everything from 700 up lands here; the else branch is empty.
		if(699 < totScore)
		{

						if(SelectLaguage == "한국어"){
				AchieveText.text = "<바다의 신>".ToString();
			}
			if (SelectLaguage == "English")
			{
				AchieveText.text = "<God of Ocean>".ToString();
			}
			if (SelectLaguage == "日本語")
			{
				AchieveText.text = "<海の神>".ToString();
			}
		}
		else
		{}

		// One clone per prefab, in prefab order, all placed at markerRight2 until charMoveOn
		// positions them; chars must be filled before charMove runs because charMoveOn indexes it.
		chars = new GameObject[charsPrefabs.Length];
		int index = 0;
		foreach (Transform charObj in charsPrefabs)
		{
			chars[index++] = Instantiate(charObj.gameObject, markerRight2.position,Quaternion.identity) as GameObject;
		}
		charMove ();
	}
	public void charMove ()
	{
		
		// Unity runs a coroutine up to its first yield inside StartCoroutine, so the whole layout
		// in charMoveOn is done before this call returns.
		StartCoroutine (charMoveOn ());
	}

	private IEnumerator charMoveOn ()
	{

		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");
		// If selectedPlayer is not stored, the current value (0 at first) is kept; the index must
		// be below both chars.Length and 18.
		currentChar = PlayerPrefs.GetInt ("selectedPlayer", currentChar);

		GameObject selectedChar = chars [currentChar];
		PlayerPrefs.Save ();
		PlayerPrefs.Save ();
		int i = currentChar;
		// For index 3 the selected clone is renamed "Player3(Clone)".
		string charName = "Player" + i + "(Clone)";
		string PrefsCharName = "Player" + i;
		selectedChar.name = charName;

		if (SelectLaguage == "한국어"){
		selectCharText.text = labelCharList_Kor [i];
		}
		if (SelectLaguage == "English"){
			selectCharText.text = labelCharList_Eng [i];
		}
		if (SelectLaguage == "日本語"){
			selectCharText.text = labelCharList_Jap [i];
		}


		// Layout example with 18 clones and currentChar 5: clones 0 to 3 go to markerLeft2, 4 to
		// markerLeft, 5 to markerMiddle, 6 to markerRight and 7 to 17 to markerRight2. With
		// currentChar 0, leftIndex is -1 and no clone uses markerLeft.
		int middleIndex = currentChar;
		int leftIndex = currentChar - 1;
		int rightIndex = currentChar + 1;
		int index = 0;
		while (index < chars.Length)
		{
			// Each clone needs a TweenScale on itself or a child; only the middle clone plays
			// forward, every other one plays in reverse.
			Transform transf = chars [index].transform;
			if (index < leftIndex)
			{
				transf.position = markerLeft2.position;
				transf.GetComponentInChildren<TweenScale> ().PlayReverse ();
			}
			else if (index > rightIndex)
			{
				transf.position = markerRight2.position;
				transf.GetComponentInChildren<TweenScale> ().PlayReverse ();
			}
			else if (index == leftIndex)
			{
				transf.position = markerLeft.position;
				transf.GetComponentInChildren<TweenScale> ().PlayReverse ();
			}
			else if (index == middleIndex)
			{
				transf.position = markerMiddle.position;
				transf.GetComponentInChildren<TweenScale> ().PlayForward ();
			}
			else if (index == rightIndex)
			{
				transf.position = markerRight.position;
				transf.GetComponentInChildren<TweenScale> ().PlayReverse ();
			}
			index++;
		}
		yield return null;
	}
}

/*
 * Fills in the result screen from saved PlayerPrefs data: the total score as "<n> m", a rank title
 * chosen from nine score bands, and the selected character's name. Each text goes to a visible
 * label and to its matching capture label. Awake loads the language, and Start reverses the menu's
 * scale tween and calls charMoveGo. charMoveGo rereads the language, score and character, then
 * calls labelAchieveList, which looks the texts up in parallel Korean, English or Japanese arrays.
 */
using UnityEngine;

public class GoWin : MonoBehaviour {
	private int totScore;
	public UILabel topPlayScoreText;
	public UILabel AchieveText;
	public UILabel selectCharText;
	public UILabel topPlayScoreTextCapture;
	public UILabel AchieveTextCapture;
	public UILabel selectCharTextCapture;
	public Transform[] charsPrefabs;
	private GameObject[] chars;
	public GameObject Menu_List;
	private int currentChar;
	private int _selectChar;
	private int TotScore;
	private TweenScale tweenScale;
	private int i;
	/// <summary>
	/// The three character-name arrays each hold 18 entries in the same order, so one stored
	/// character index names the same character in every language.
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

	/// <summary>
	/// The three rank-title arrays each hold 9 entries, index 0 to 8, in the order of the score
	/// bands tested in charMoveGo.
	/// </summary>
	private static string[] labelAchieveList_Kor =
	{ "<초급 다이버>", "<스쿠버 다이버>", "<어드밴스드 다이버>", "<마스터 스쿠버 다이버>", "<스페셜티 다이버>",
		"<테크니컬 다이버>", "<인간 물개>", "<바다의 자손>", "<바다의 신>" };
	private static string[] labelAchieveList_Eng =
	{ "<Junior Skin Diver>", "<Scuba Diver>", "<Advanced Scuba Diver>", "<Master Scuba Diver>", "<Specialty Diver>",
		"<Technical Diver>", "<Human Seal>", "<Child of Ocean>", "<God of Ocean>" };
	private static string[] labelAchieveList_Jap =
	{ "<ジュニアダイバー>", "<スキューバダイバー>", "<アドバンストダイバー>", "<マスターダイバー>", "<スキンダイバー>",
		"<テクニカルダイバー>", "<人間オットセイ>", "<海の子孫>", "<海の神>" };

	private string SelectLaguage;
	// Use this for initialization
	void Awake()
    {
		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");
	}
	void Start ()
	{
	
		Menu_List.GetComponentInChildren<TweenScale>().PlayReverse();  	// 화면확대와 축소 뷰
		chars = new GameObject[charsPrefabs.Length];
		charMoveGo();
	}
	public void charMoveGo ()
	{
		// Reading the language again here lets a later call to charMoveGo pick up a language saved
		// after Awake ran.
		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");
		totScore = PlayerPrefs.GetInt("TOT_SCORE");
		// The int is joined with the suffix, so a score of 150 shows as "150 m".
		topPlayScoreText.text = totScore + " m".ToString();
		topPlayScoreTextCapture.text = totScore + " m".ToString();
		// The stored index must be 0 to 17, since labelAchieveList uses it directly on the
		// 18-entry name arrays.
		currentChar = PlayerPrefs.GetInt("selectedPlayer");

		
		// The bands do not overlap, so exactly one labelAchieveList call runs. Below 60 is rank 0,
		// 60 to 119 is rank 1, and 120 to 199 is rank 2, then there is one rank per hundred up to
		// 700 and above as rank 8; for example 250 passes only the 200 to 299 test and gives rank
		// 3, and a negative score still gives rank 0.
		if (totScore < 60)
		{
			labelAchieveList(0);
		}
		if (59 < totScore && totScore < 120)
		{
			labelAchieveList(1);
		}
		if (119 < totScore && totScore < 200)
		{
			labelAchieveList(2);
		}
		if (199 < totScore && totScore < 300)
		{
			labelAchieveList(3);
		}
		if (299 < totScore && totScore < 400)
		{
			labelAchieveList(4);
		}
		if (399 < totScore && totScore < 500)
		{
			labelAchieveList(5);
		}
		if (499 < totScore && totScore < 600)
		{
			labelAchieveList(6);
		}
		if (599 < totScore && totScore < 700)
		{
			labelAchieveList(7);
		}
		if (699 < totScore)
		{
			labelAchieveList(8);
		}
		else
		{
		}
	}

    /// <summary>
    /// rank is an index in 0..8. The language must match one of the three strings exactly; any
    /// other value, including an empty one, leaves every label as it was.
    /// </summary>
    public void labelAchieveList(int rank)
    {
        // The character name is also set here from currentChar, so charMoveGo must read
        // selectedPlayer before calling this; each branch writes the visible and capture labels
        // with the same text so both stay identical.
        if (SelectLaguage == "한국어")
        {
            AchieveText.text = labelAchieveList_Kor[rank];
            AchieveTextCapture.text = labelAchieveList_Kor[rank];
            selectCharText.text = labelCharList_Kor[currentChar];
            selectCharTextCapture.text = labelCharList_Kor[currentChar];
        }

        if (SelectLaguage == "English")
        {
            AchieveText.text = labelAchieveList_Eng[rank];
            AchieveTextCapture.text = labelAchieveList_Eng[rank];
            selectCharText.text = labelCharList_Eng[currentChar];
            selectCharTextCapture.text = labelCharList_Eng[currentChar];
        }
            
        
        if (SelectLaguage == "日本語")
        {
            AchieveText.text = labelAchieveList_Jap[rank];
            AchieveTextCapture.text = labelAchieveList_Jap[rank];
            selectCharText.text = labelCharList_Jap[currentChar];
            selectCharTextCapture.text = labelCharList_Jap[currentChar];
        }
    }
}

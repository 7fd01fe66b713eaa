/*
 * Drives the map selection screen. Left and right move an index around six maps, and MapMoveOn
 * fills that map's localized labels, price and counter. PuchaseCheck then decides from PlayerPrefs
 * whether the map is owned, buyable or locked. Ownership is stored as 1 under keys Map0 to Map5,
 * the browsed index under SelecteOnMap and the chosen map under selectedMap. Purchase reads
 * SelecteOnMap, checks the same four requirements, deducts the price and marks the map owned.
 * buyMapCountCheck recounts owned maps into BUYMAPCOUNT and reports the map achievements.
 */
using UnityEngine;
using System.Collections;

public class SelectMap : MonoBehaviour {
	private SoundMgr soundMgr;
	
	public Transform getFxPos;
	public GameObject getFx;
	public GameObject purchase;
	public GameObject purchaseYes;
	public GameObject purchaseNo;
	public GameObject select;
	public GameObject _SelectWinButton;
	public GameObject _uiSelectMap;
	
	public UILabel curMoneyText;

	/// <summary>
	/// currentMap is the index that PuchaseCheck reads, while _selectMap is the one left and right
	/// change; MapMoveOn copies the second into the first.
	/// </summary>
	private int currentMap;
	private int _selectMap;

	public GameObject _leftSelectMapBtn;//맵선택버튼 왼쪽
	public GameObject _RightSelectMapBtn;//맵선택버튼 오른쪽

	private TweenScale tweenScale;//텍스트 트윈

	public UILabel selectMapText;//맵 명 라벨
	public UILabel selectMap_Explain_Text;//맵 설명 라벨
	public UILabel MapCountCurText;//맵 카운트 현재값
	public UILabel MapCountMaxText;//맵 카운트 최대값
	private int MapCountCur;//맵 카운트 현재값

	private int purchaseValue;//구매여부값
	
	public GameObject selectCamera;//맵선택
	public GameObject selectCamera_Map;//캐릭터 선택 시 캐릭터 카메라
	
	// labelMapList는 맵 선택 라벨
	
	private static string[] labelMapList_Kor = new string[] {"지중해","바다폭풍","공장","과자나라","장난감나라","별빛숲"};	
	private static string[] labelMapList_Eng = new string[] {"Blue Ocean","Storm","Factory","Cookie Land","Toy Land","Star Forest"};
	private static string[] labelMapList_Jap = new string[] {"ブルーオーシャン","あらしのたいよう","ファクトリー","クッキーランド","トイーランド","スターフォレスト"};
	// 경고! 라벨의 숫자로 이름 앞에 숫자(예. 1.초보자,2.상어의 습격...) 넣지말 것.
	
	private string labelChar;//선택된 라벨 문자

	public UILabel topPlayScoreText;//구매 조건 플레이스코어

	private int curMoney;
	private int totScore;
	private int buyCharCount;
	private int buyMapCount;
	
	private static string[] mapExplainList_Kor = new string[] {"'천하제일 다이버 대회'의 첫 번째 경기장,\\n잔잔한 수면 밑에는 어마 무시한 위험이 도사리고 있어요!!","폭풍우가 몰아치는 성난 바다,\\n물속의 몬스터들도 덩달아 화가 났습니다!!","바닷속에 잠긴 공장,\\n고장난 로봇들의 공격이 매서워요!","꿈과 사탕이 가득한 과자 나라에요,\\n조심하세요!!\\n 예쁜 과자들에 현혹되면 비만과\\n각종 성인병에 시달릴지도 몰라요.","재밌어 보이지만 결코 장난이 아닌...\\n'장난감 나라'","아름다운 별빛에 물든 매혹의 '별빛 숲'\\n하지만 어두운 숲 속의 호수는 위험해요!!"};	
	private static string[] mapExplainList_Eng = new string[] {"First diving arena.\\n There are many dangerous monsters under blue water!!","Angry Monsters in the Storm Water!!\\n Be careful!!...","The factory under water!\\n So many dangerous mechanic monsters\\n in this ruined factory!","Dreams and loving, cookie Land,\\n Don't overeat!!\\n Lovely cookies make you sick","Funny toys,\\n but the toy's attack is not a funny ","Beautiful star forest\\n But dark forest got a very dangerous!!"};
	private static string[] mapExplainList_Jap = new string[] {"はじめてのアリーナ'\\n青い水の下で,\\n多くの危険なモンスターがあります!","嵐の怒りの海,\\nモンスターもやはり怒った!!...","海の下で工場,\\n故障したロボットが危険である!","夢と愛情の「クッキーランド」。\\n注意してください!!\\nラブリークッキーで、あなたは病気になります!","面白いおもちゃ。\\nしかし,\\nおもちゃの攻撃は面白くないです!","美しい星の森。\\n暗い森は非常に危険を持っています!"};

	public UILabel MapPriceText;//구입 포인트텍스트
	public UILabel MapNeedText1;//구입 조건텍스트1
	public GameObject NeedLock;
	public GameObject NeedCheck;
	
	public GameObject Buy_Window;
	public GameObject CharBuyTxt;
	public GameObject MapBuyTxt;
	
	private CaptureBgCtrl _selectMapBgSetting; 

	private string SelectLaguage;

	/// <summary>
	/// The four requirement tables and the price table are all indexed by map number 0 to 5.
	/// PuchaseCheck and Purchase read every one of them with the same index, so each table needs
	/// MaxMapCount entries.
	/// </summary>
	private static int[] buyCharCountValue = new int[] {0,0,0,0,0,0};//캐릭터 구매개수 조건값 배열
	/// <summary>
	/// Map 5 is the only map with a map-count requirement: at least two maps must already be owned.
	/// </summary>
	private static int[] buyMapCountValue = new int[] {0,0,0,0,0,2};//맵 구매개수 조건값 배열

	private static int[] totScoreValue = new int[] {0,40,80,120,160,0};//총누적 점수 달성 여부 배열
	private static int[] MapPrice = new int[] {0,400,600,600,600,800};//구입 가격

	private static string[] labelMapNeed_Kor = new string[] {"Free","Top Score 40","Top Score 80","Top Score 120","Top Score 160","2 Maps"};	
	private static string[] labelMapNeed_Eng = new string[] {"Free","Top Score 40","Top Score 80","Top Score 120","Top Score 160","2 Maps"};	
	private static string[] labelMapNeed_Jap = new string[] {"Free","Top Score 40","Top Score 80","Top Score 120","Top Score 160","2 Maps"};	
	
	private string achievement_3_maps = "ACHIEVEMENT_3_MAPS_ID";
	private string achievement_6_maps = "ACHIEVEMENT_6_MAPS_ID";

	/// <summary>
	/// MaxMapCount bounds the wrap in right and left and the loop in buyMapCountCheck. Raising it
	/// without lengthening every per-map array would index past their ends.
	/// </summary>
	private int MaxMapCount = 6;

	void Awake()
	{
		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");
		// Recounting in Awake refreshes BUYMAPCOUNT before Start reads it.
		buyMapCountCheck ();
	}

	void Start () {
		soundMgr = SoundMgr.instance;

		// Map0 is written as owned on every start, so the first map is always owned and counted.
		PlayerPrefs.SetInt("Map0", 1);
		PlayerPrefs.Save();

		// The screen opens on the last chosen map.
		currentMap		= PlayerPrefs.GetInt("selectedMap");
		_selectMap		= currentMap;
		curMoney		= PlayerPrefs.GetInt("MONEY");
		totScore		= PlayerPrefs.GetInt("TOT_SCORE");
		buyCharCount	= PlayerPrefs.GetInt("BUYCHARCOUNT");
		buyMapCount		= PlayerPrefs.GetInt("BUYMAPCOUNT");

		topPlayScoreText.text  = (totScore).ToString() + " m".ToString();
		curMoneyText.text = curMoney.ToString();
		
		MapMove();
	}

	public void moneyShopExit()
	{
		_SelectWinButton.GetComponent<SelectWinButtonCtrl>().ShopWinButton();
	}

	public void MapcheckOn()
	{
		currentMap		= PlayerPrefs.GetInt("selectedMap");
		_selectMap		= currentMap;
		
		MapMove();
	}

	/// <summary>
	/// Wraps forward. Example: index 5 becomes 6, which equals MaxMapCount, so it resets to 0.
	/// </summary>
	public void right()
	{
		soundMgr.PlaySound("ButtonNS");

		_selectMap+=1;
		
		if(_selectMap >= MaxMapCount)
		{
			_selectMap = 0;
		}

		MapMove();
	}

	/// <summary>
	/// Wraps backward. Example: index 0 becomes -1, so it is set to MaxMapCount-1, which is 5.
	/// </summary>
	public void left()
	{
				soundMgr.PlaySound("ButtonNS");

		_selectMap-=1;
		
		if(_selectMap < 0)
		{
			_selectMap = MaxMapCount-1;
		}

		MapMove();

	}

	public void MapMove()
	{
		StartCoroutine(MapMoveOn());
	}
	/// <summary>
	/// All the work happens in the first frame, before the single yield.
	/// </summary>
	IEnumerator MapMoveOn()
	{
		// The lock is shown and the check hidden by default; PuchaseCheck flips them when the map
		// is owned or its requirements are met.
		NeedLock.SetActive(true);
		NeedCheck.SetActive(false);

		currentMap = _selectMap;
		
		// SelecteOnMap records the browsed map even if it is not owned. Purchase buys whichever
		// index was stored here last.
		PlayerPrefs.SetInt("SelecteOnMap",currentMap);
		PlayerPrefs.Save();

		SelectLaguage = PlayerPrefs.GetString("LANGUAGE");//한국어 , English , 日本語

		
		int arrayNumber = _selectMap;
		//라벨
		if (SelectLaguage == "한국어"){
			selectMapText.text = labelMapList_Kor[arrayNumber];
			selectMap_Explain_Text.text = mapExplainList_Kor[arrayNumber];
			MapNeedText1.text = labelMapNeed_Kor[arrayNumber];
			
		}	
		if (SelectLaguage == "English")
		{
			selectMapText.text = labelMapList_Eng[arrayNumber];
			selectMap_Explain_Text.text = mapExplainList_Eng[arrayNumber];
			MapNeedText1.text = labelMapNeed_Eng[arrayNumber];
		}
		if (SelectLaguage == "日本語")
		{
			selectMapText.text = labelMapList_Jap[arrayNumber];
			selectMap_Explain_Text.text = mapExplainList_Jap[arrayNumber];
			MapNeedText1.text = labelMapNeed_Jap[arrayNumber];
		}
		
		// The lookup runs on every move and needs an object named CaptureCtrl carrying
		// CaptureBgCtrl; otherwise GetComponent is called on null and throws.
		_selectMapBgSetting = GameObject.Find ("CaptureCtrl").GetComponent<CaptureBgCtrl> (); 
		_selectMapBgSetting.selectMapBgSetting(arrayNumber);
		
		// The counter is one-based. Example: index 2 shows "( 3" and "6)".
		MapCountCur = _selectMap+1;
		MapCountCurText.text = "( ".ToString() + MapCountCur.ToString();
		MapCountMaxText.text = MaxMapCount.ToString() + ")".ToString();
		
		int MapPriceCur = _selectMap;
		MapPriceText.text = MapPrice[MapPriceCur].ToString();
		
		_selectMap = currentMap;
		PuchaseCheck();
		
		yield return null;
	}

	/// <summary>
	/// Money, score and purchase counts are re-read from PlayerPrefs, so changes made elsewhere are
	/// reflected.
	/// </summary>
	private void PuchaseCheck()
	{
		int MapNum = currentMap;
		string MapKey = "Map" + MapNum;
		purchaseValue = PlayerPrefs.GetInt(MapKey);


		curMoney = PlayerPrefs.GetInt("MONEY");
		totScore = PlayerPrefs.GetInt("TOT_SCORE");
		buyCharCount = PlayerPrefs.GetInt("BUYCHARCOUNT");
		buyMapCount = PlayerPrefs.GetInt("BUYMAPCOUNT");
		
		// Browsing onto an owned map shows select and stores it as selectedMap straight away, so
		// no separate confirm step is needed.
		if (purchaseValue == 1){
			MapPriceText.GetComponent<TweenColor>().PlayForward();
			MapNeedText1.GetComponent<TweenColor>().PlayForward();
			purchase.SetActive(false);
			select.SetActive(true);
			NeedLock.SetActive(false);
			NeedCheck.SetActive(true);
			
			selectCamera_Map.SetActive(false);
			selectCamera.SetActive(true);
			PlayerPrefs.SetInt("selectedMap",currentMap);
			PlayerPrefs.Save();	
			
		}
		if (purchaseValue == 0){
			
			purchase.SetActive(true);
			select.SetActive(false);
			selectCamera_Map.SetActive(true);
			selectCamera.SetActive(false);
			
			// All four requirements must hold. Example: map 5 needs 800 money, total score 0,
			// character count 0 and at least 2 owned maps.
			if ( (curMoney >= MapPrice[MapNum])
			    && (totScore >= totScoreValue[MapNum])
			    && (buyCharCount >= buyCharCountValue[MapNum])
			    && (buyMapCount >= buyMapCountValue[MapNum]) 
			    )//현재포인트>=구입포인트
			{
				//버튼체크
				purchaseNo.SetActive(false);
		 		purchaseYes.SetActive(true);
				NeedLock.SetActive(false);
				NeedCheck.SetActive(true);
			
				MapPriceText.GetComponent<TweenColor>().PlayForward();
				MapNeedText1.GetComponent<TweenColor>().PlayForward();
				
			}else{
				
				// Both tweens are reversed first, then each one is played forward only if its own
				// requirement is met. Example: map 1 costs 400 and needs score 40. With 500 money
				// and score 10, only the price text goes forward and the lock stays shown.
				MapPriceText.GetComponent<TweenColor>().PlayReverse();
				MapNeedText1.GetComponent<TweenColor>().PlayReverse();
				
				if( curMoney >= MapPrice[MapNum]){
					MapPriceText.GetComponent<TweenColor>().PlayForward();
				}
				if( (totScore >= totScoreValue[MapNum]) 
				   && (buyCharCount >= buyCharCountValue[MapNum]) 
				   && (buyMapCount >= buyMapCountValue[MapNum]) )
				{
					NeedLock.SetActive(false);
					NeedCheck.SetActive(true);
					MapNeedText1.GetComponent<TweenColor>().PlayForward();

				}
				
				purchaseNo.SetActive(true);
				purchaseYes.SetActive(false);
			}
			
		}
		// Recounting here keeps BUYMAPCOUNT and the achievements in step after every browse.
		buyMapCountCheck ();
	}

	/// <summary>
	/// Sums the stored values of Map0 to Map5. Owned maps hold 1, so the sum is the owned count;
	/// example: maps 0, 1 and 3 owned gives 3, which reports the three-map achievement. As a side
	/// effect it overwrites the purchaseValue field.
	/// </summary>
	void buyMapCountCheck()
	{
		int newbuyMapCount = 0;
		for(int i=0;i<MaxMapCount;i++)
		{
			string MapKey = "Map" + i;
			purchaseValue = PlayerPrefs.GetInt(MapKey);
			newbuyMapCount += purchaseValue;
		}
		PlayerPrefs.SetInt("BUYMAPCOUNT",newbuyMapCount);
		PlayerPrefs.Save();
	
		// These reports run on every recount that reaches the threshold, not just once.
		if (newbuyMapCount >= 3) {
			achievement_3Maps ();
		}
		if (newbuyMapCount >= 6) {
			achievement_6Maps ();
		}
	}
	
	//구입
	public void Purchase()
	{
		curMoney = PlayerPrefs.GetInt("MONEY");
		totScore = PlayerPrefs.GetInt("TOT_SCORE");
		buyCharCount = PlayerPrefs.GetInt("BUYCHARCOUNT");
		buyMapCount = PlayerPrefs.GetInt("BUYMAPCOUNT");
		
		// The index comes from the SelecteOnMap key written by MapMoveOn, not from the fields.
		int SelecteOnMap = PlayerPrefs.GetInt("SelecteOnMap");
		

		string MapKey = "Map" + SelecteOnMap;
		
		if ( (curMoney >= MapPrice[SelecteOnMap])
		    && (totScore >= totScoreValue[SelecteOnMap])
		    && (buyCharCount >= buyCharCountValue[SelecteOnMap])
		    && (buyMapCount >= buyMapCountValue[SelecteOnMap]) )//현재포인트 >= 구입포인트
		{
			
			if(curMoney >= MapPrice[SelecteOnMap])
			{

				PlayerPrefs.SetInt(MapKey,1);

				// Example: 1000 money buying map 1, priced 400, leaves 600.
				curMoney -= (MapPrice[SelecteOnMap]);
				PlayerPrefs.SetInt("MONEY",curMoney);
				PlayerPrefs.SetInt(MapKey,1);
				PlayerPrefs.SetInt ("selectedMap", SelecteOnMap);
				PlayerPrefs.Save();
				
				CharBuyTxt.SetActive(false);
				MapBuyTxt.SetActive(true);
				// MapBuyTxt is turned on before the animation plays, so the buy window shows the
				// map text.
				Buy_Window.gameObject.GetComponent<Animation>().Play();
				
				purchaseForward();
		
		}else{
				_SelectWinButton.GetComponent<SelectWinButtonCtrl>().ShopWinButton();
			}
		}
		


	}
	
	/// <summary>
	/// Switches the screen to the owned state and spawns the get effect at getFxPos. It hides the
	/// map UI for two seconds, stores _selectMap as selectedMap and recounts owned maps.
	/// </summary>
	private void purchaseForward()
	{
		MapNeedText1.GetComponent<TweenColor>().PlayForward();
		MapPriceText.GetComponent<TweenColor>().PlayForward();
		NeedLock.SetActive(false);
		NeedCheck.SetActive(true);
		purchase.SetActive(false);
		select.SetActive(true);
		Instantiate(getFx, getFxPos.position, getFxPos.rotation);
		curMoneyText.text = curMoney.ToString();
		_uiSelectMap.SetActive(false);
		selectCamera_Map.SetActive(false);
		selectCamera.SetActive(true);
		// Invoke finds purchaseBack by its string name, so renaming that method stops the map UI
		// from coming back.
		Invoke("purchaseBack",2.0f);
		PlayerPrefs.SetInt("selectedMap",_selectMap);
		PlayerPrefs.Save();
		buyMapCountCheck();
	}
	private void purchaseBack()
	{

		_uiSelectMap.SetActive(true);
	}
	public void GoWin()
	{
		// Swaps from the map camera back to the select camera.
		selectCamera_Map.SetActive(false);
		selectCamera.SetActive(true);
	}

	public void achievement_3Maps()
	{
		// A progress value of 100 marks the achievement complete; the callback ignores the result.
		Social.ReportProgress(achievement_3_maps,100,	
		                      (bool success) => {
		});
	}
	public void achievement_6Maps()
	{
		Social.ReportProgress(achievement_6_maps,100,	
		                      (bool success) => {
		});
		
	}



}

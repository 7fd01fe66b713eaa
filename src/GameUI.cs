/*
 * Drives the in-game score display. Awake reads the chosen language from PlayerPrefs. Start then
 * fills the death and cheer labels in that language and calls DispScore(0) to paint the starting
 * numbers. Each later DispScore call adds points to the running score and compares it with the
 * best score stored under TOT_SCORE. It toggles the new-record or normal banners and fireworks,
 * picks a rank title and saves the best back. A separate lifetime total, stored as TotalScore,
 * fills a slider toward a target chosen by TotalScoreGrade, and new bests are reported through
 * Unity's Social API.
 */
using UnityEngine;

public class GameUI : MonoBehaviour
{
    /// <summary>
    /// Leaderboard identifier passed to Social.ReportScore in AddScoreToLeaderBoard.
    /// </summary>
    private string leaderboard = "YOUR_LEADERBOARD_ID";
    /// <summary>
    /// Achievement identifiers, one per score threshold tested in DispScore; each is reported with
    /// progress 100, which marks it complete.
    /// </summary>
    private string achievement60 = "YOUR_ACHIEVEMENT_60_ID";
    private string achievement120 = "YOUR_ACHIEVEMENT_120_ID";
    private string achievement200 = "YOUR_ACHIEVEMENT_200_ID";
    private string achievement300 = "YOUR_ACHIEVEMENT_300_ID";
    private string achievement400 = "YOUR_ACHIEVEMENT_400_ID";
    private string achievement500 = "YOUR_ACHIEVEMENT_500_ID";
    private string achievement600 = "YOUR_ACHIEVEMENT_600_ID";

    // Scroe 보여 주기
    public UILabel curScoreText;  // 현재 점수
    public UILabel topScoreText;  // 최고 점수
    public UILabel curPlayScoreText;  // 게임하면서 누적되는 점수
    public UILabel topPlayScoreText;  // 게임당 최고 누적 점수
    public UILabel FeverScoreText;  // 피버 찬스 횟수
    /// <summary>
    /// Receives the rank title that DispScore picks from the band the best score falls in.
    /// </summary>
    public UILabel AchieveText;

    // 핑퐁 멘트 보여 주기
    private int textRan;
    public UILabel LabelCool;
    public UILabel LabelFighting;

    // 점수 계산 및 사용
    private int curScore;  // 현재 스코어
    private int topScore;  // 최고 스코어
    /// <summary>
    /// Copied from curScore at each DispScore call and shown in curPlayScoreText.
    /// </summary>
    private int curPlayScore;  // 이번 최고 누적 스코어

    /// <summary>
    /// DispScore plays forward the first TweenScale found on this object or its children each time
    /// the score labels change.
    /// </summary>
    public TweenScale tweenScaleScore;
    public GameObject newTopScore;  // "신기록 달성!"
    public GameObject normalScore;  // "멋져요! 조금만 더 화이팅!"
    public GameObject fireworks;    // "신기록에 달성하면 켜지는 불꽃놀이"

    /// <summary>
    /// Best score mirrored from the TOT_SCORE preference; DispScore reloads it, raises it on a new
    /// record and saves it back on every call.
    /// </summary>
    private int totScore;

    // 하트 사용
    private int curShield;

    // Dead 메세지
    public UILabel _deadMassage;
    public GameObject DeadMassageObje;

    // 움직이는 총합 스코어바
    string SelectLaguage;
    /// <summary>
    /// Loaded from the TotalScoreGrade preference in Start and only read in this class; values 0 to
    /// 3 pick the slider target, and any other value leaves the slider untouched.
    /// </summary>
    private int _TotalScoreGrade;
    /// <summary>
    /// Lifetime sum of scores, persisted under the TotalScore key.
    /// </summary>
    private int _TotalScore;
    /// <summary>
    /// Fetched in Awake from totalScoreGagebar, so that object must carry a UISlider before Start
    /// draws the gauge.
    /// </summary>
    private UISlider totalScoreGage;
    public GameObject totalScoreGagebar;
    /// <summary>
    /// Shown when the gauge is full and hidden otherwise; LabelPresent follows it and LabelPercent
    /// does the opposite.
    /// </summary>
    public GameObject GachaChaCheck;
    public GameObject LabelPresent;
    public GameObject LabelPercent;

    /// <summary>
    /// Runs before Start, so the language and slider reference exist when Start calls
    /// TotalScoreGradeCheck and DispScore.
    /// </summary>
    void Awake()
    {
        SelectLaguage = PlayerPrefs.GetString("LANGUAGE");
        totalScoreGage = totalScoreGagebar.GetComponent<UISlider>();
    }

   /// <summary>
   /// Erases every PlayerPrefs key of the app, including the language and fever count, not only the
   /// score keys; the in-memory fields keep their values until they are reloaded.
   /// </summary>
   public void resetAll()
   {
        PlayerPrefs.DeleteAll();
   }

    // Use this for initialization
    void Start()
    {
        // Load the lifetime total and grade before drawing the gauge; a missing key reads as 0,
        // which gives grade 0 and an empty bar.
        _TotalScore = PlayerPrefs.GetInt("TotalScore");
        _TotalScoreGrade = PlayerPrefs.GetInt("TotalScoreGrade");
        TotalScoreGradeCheck();

        // Hide the death panel and both score banners until the game reports a death or a score.
        DeadMassageObje.SetActive(false);
        normalScore.SetActive(false);
        newTopScore.SetActive(false);

        // Default death text; DeadMessage overwrites it when a specific cause is known.
        if (SelectLaguage == "한국어") _deadMassage.text = "에너지가 바닥 났습니다!!".ToString();
        if (SelectLaguage == "English") _deadMassage.text = "OUT OF ENERGY!!".ToString();
        if (SelectLaguage == "日本語") _deadMassage.text = "エネルギーが無いてす!!".ToString();

        // DispScore reloads this key on every call, so this read only matters until then.
        totScore = PlayerPrefs.GetInt("TOT_SCORE", 0);   // 최고 누적 기록

        // 최고 누적 기록
        DispScore(0);

        // 위의 보이는 텍스트.
        int textRan = Random.Range(1, 5);
        if (textRan == 1) {
            if (SelectLaguage == "한국어") {
                LabelCool.text = "어머나~멋쟁이!!".ToString();
                LabelFighting.text = "당신은 할 수 있어요!".ToString();
            }

            if (SelectLaguage == "English") {
                LabelCool.text = "So~Cool!!".ToString();
                LabelFighting.text = "You can do it!!".ToString();
            }

            if (SelectLaguage == "日本語") {
                LabelCool.text = "すげー!!".ToString();
                LabelFighting.text = "がんばれ!!".ToString();
            }
        }
        if (textRan == 2) {
            if (SelectLaguage == "한국어") {
                LabelCool.text = "와우~대단해요!!".ToString();
                LabelFighting.text = "조금만 더 화이팅!!".ToString();
            }

            if (SelectLaguage == "English") {
                // The doubled backslash puts a literal backslash followed by n into the text
                // rather than a newline character.
                LabelCool.text = "Wow~\\nThat’s incredible!!!".ToString();
                LabelFighting.text = "Let's Go!!".ToString();
            }

            if (SelectLaguage == "日本語") {
                LabelCool.text = "すごい!!".ToString();
                LabelFighting.text = "ファイト!!".ToString();
            }
        }
        if (textRan == 3) {
            if (SelectLaguage == "한국어") {
                LabelCool.text = "어머나~\\n어디까지 가보신 거죠?".ToString();
                LabelFighting.text = "힘을 내요~\\n슈퍼 다이빙!!".ToString();
            }

            if (SelectLaguage == "English") {
                LabelCool.text = "Wow~\\nThat’s unbelievable!".ToString();
                LabelFighting.text = "Keep it up!!".ToString();
            }

            if (SelectLaguage == "日本語") {
                LabelCool.text = "うそ-!!".ToString();
                LabelFighting.text = "行くぞ!!".ToString();
            }
        }
        if (textRan == 4) {
            if (SelectLaguage == "한국어") {
                LabelCool.text = "오~예~고고씽~".ToString();
                LabelFighting.text = "힘내라구!!~\\n파워업!!".ToString();
            }

            if (SelectLaguage == "English") {
                LabelCool.text = "That’s Great~!!!".ToString();
                LabelFighting.text = "Show your power!!".ToString();
            }

            if (SelectLaguage == "日本語") {
                LabelCool.text = "おお!!!".ToString();
                LabelFighting.text = "あなたの\\n能力を見せて！".ToString();
            }
        }
    }

    // 메인화면에 나오는 총합 점수바 누적되는 계산.
    public void TotalScoreGet(int score)
    {
        // Adds the score to the lifetime total and saves it before redrawing. TotalScoreBarValue
        // rereads the saved value, so saving afterwards would draw the old total.
        this._TotalScore = this._TotalScore + score;
        PlayerPrefs.SetInt("TotalScore", _TotalScore);
        PlayerPrefs.Save();

        TotalScoreGradeCheck();
    }

    // 총합 스코어 바가 누적되는 기준 지점에 따라서 계산시켜주는 함수.
    void TotalScoreGradeCheck()
    {
        // Grade-to-target mapping: 0 needs 80 points, 1 needs 120, 2 needs 240 and 3 needs 360.
        // The ifs are independent, but a grade can match only one.
        if (_TotalScoreGrade == 0)
        {
            TotalScoreBarValue(80);
        }
        if (_TotalScoreGrade == 1)
        {
            TotalScoreBarValue(120);
        }
        if (_TotalScoreGrade == 2)
        {
            TotalScoreBarValue(240);
        }
        if (_TotalScoreGrade == 3)
        {
            TotalScoreBarValue(360);
        }
    }

    // 총합 스코어바가 채워지는 부분을 표시 해주는 함수.
    void TotalScoreBarValue(int _needTotalScore)
    {
        // Overwrites the field with the saved total; callers save first, so both agree.
        this._TotalScore = PlayerPrefs.GetInt("TotalScore");

        // Dividing as floats gives a fraction rather than an integer 0 or 1. For example, 60 of 80
        // gives 0.75, while 100 of 80 gives 1.25 and is clamped to 1 below.
        float _currentTotalScoreFloat = this._TotalScore;
        float _needTotalScoreFloat = _needTotalScore;

        float score = _currentTotalScoreFloat / _needTotalScoreFloat;

        if (score >= 1.0F)
        {
            score = 1.0F;
        }

        totalScoreGage.value = score;

        // A full bar swaps the percent label for the reward objects; anything less restores the
        // percent label.
        if (score >= 1.0)
        {
            GachaChaCheck.SetActive(true);
            LabelPresent.SetActive(true);
            LabelPercent.SetActive(false);
        }
        else
        {
            GachaChaCheck.SetActive(false);
            LabelPresent.SetActive(false);
            LabelPercent.SetActive(true);
        }
    }

    // 최고 기록을 달성시라는 Text가 나타나고 fireworks.Ative(true) 시키는 곳.
    public void DispScore(int score)
    {
        // The best comes from storage on each call, so a value saved elsewhere is picked up.
        // Example: stored best 100, curScore 90, DispScore(20) makes curScore 110, which beats
        // 100, so the new-record branch runs and 110 is saved.
        totScore = PlayerPrefs.GetInt("TOT_SCORE");  // 최고 누적 기록
        curScore = curScore + score;
        topScore = totScore;
        // 누적 스코어가 최고점보다 높은 경우
        if (curScore > topScore)
        {
            // 최고점 누적 기록
            topScore = curScore;
            totScore = curScore;
            normalScore.SetActive(false);
            newTopScore.SetActive(true);
            fireworks.SetActive(true);

            // Every threshold at or below the new best reports its achievement. A best of 210
            // reports 60, 120 and 200 and sends 210 to the leaderboard once per matched threshold,
            // three times. Below 60, nothing is reported.
            if (topScore >= 60)
            {
                Achievement60();
                AddScoreToLeaderBoard(topScore);
            }
            if (topScore >= 120)
            {
                Achievement120();
                AddScoreToLeaderBoard(topScore);
            }
            if (topScore >= 200)
            {
                Achievement200();
                AddScoreToLeaderBoard(topScore);
            }
            if (topScore >= 300)
            {
                Achievement300();
                AddScoreToLeaderBoard(topScore);
            }
            if (topScore >= 400)
            {
                Achievement400();
                AddScoreToLeaderBoard(topScore);
            }
            if (topScore >= 500)
            {
                Achievement500();
                AddScoreToLeaderBoard(topScore);
            }
            if (topScore >= 600)
            {
                Achievement600();
                AddScoreToLeaderBoard(topScore);
            }
        }
        // The comparison is strict: when curScore equals the stored best, neither branch runs, so
        // the banners and fireworks keep their previous state.
        if (curScore < topScore)
        {
            normalScore.SetActive(true);
            newTopScore.SetActive(false);
            fireworks.SetActive(false);
        }

        curPlayScore = curScore;
        // 순서대로 초급~
        if (totScore < 60)
        {
            // Rank bands use the best score: below 60, 60 to 119, 120 to 199, 200 to 299, 300 to
            // 399, 400 to 499, 500 to 599, 600 to 699, and 700 and up. With whole numbers, paired
            // bounds such as 59 < x < 120 place each value in exactly one band.
            if (SelectLaguage == "한국어") AchieveText.text = "<초급 다이버>".ToString();
            if (SelectLaguage == "English") AchieveText.text = "<Junior Skin Diver>".ToString();
            if (SelectLaguage == "日本語") AchieveText.text = "<ジュニアダイバー>".ToString();
        }
        else if (59 < totScore && totScore < 120)
        {
            if (SelectLaguage == "한국어") AchieveText.text = "<스쿠버 다이버>".ToString();
            if (SelectLaguage == "English") AchieveText.text = "<Scuba Diver>".ToString();
            if (SelectLaguage == "日本語") AchieveText.text = "<スキューバ ダイバー>".ToString();
        }
        else if (119 < totScore && totScore < 200)
        {
            if (SelectLaguage == "한국어") AchieveText.text = "<어드밴스드 다이버>".ToString();
            if (SelectLaguage == "English") AchieveText.text = "<Advanced Scuba Diver>".ToString();
            if (SelectLaguage == "日本語") AchieveText.text = "<アドバンストダイバー>".ToString();
        }
        else if (199 < totScore && totScore < 300)
        {
            if (SelectLaguage == "한국어") AchieveText.text = "<마스터 스쿠버 다이버>".ToString();
            if (SelectLaguage == "English") AchieveText.text = "<Master Scuba Diver>".ToString();
            if (SelectLaguage == "日本語") AchieveText.text = "<マスターダイバー>".ToString();
        }
        else if (299 < totScore && totScore < 400)
        {
            if (SelectLaguage == "한국어") AchieveText.text = "<스페셜티 다이버>".ToString();
            if (SelectLaguage == "English") AchieveText.text = "<Specialty Diver>".ToString();
            if (SelectLaguage == "日本語") AchieveText.text = "<スキンダイバー>".ToString();
        }
        else if (399 < totScore && totScore < 500)
        {
            if (SelectLaguage == "한국어") AchieveText.text = "<테크니컬 다이버>".ToString();
            if (SelectLaguage == "English") AchieveText.text = "<Technical Diver>".ToString();
            if (SelectLaguage == "日本語") AchieveText.text = "<テクニカルダイバー>".ToString();
        }
        else if (499 < totScore && totScore < 600)
        {
            if (SelectLaguage == "한국어") AchieveText.text = "<인간 물개>".ToString();
            if (SelectLaguage == "English") AchieveText.text = "<Human Seal>".ToString();
            if (SelectLaguage == "日本語") AchieveText.text = "<人間シール>".ToString();
        }
        else if (599 < totScore && totScore < 700)
        {
            if (SelectLaguage == "한국어") AchieveText.text = "<바다의 자손>".ToString();
            if (SelectLaguage == "English") AchieveText.text = "<Child of Ocean>".ToString();
            if (SelectLaguage == "日本語") AchieveText.text = "<海のおうぞく>".ToString();
        }
        else if (699 < totScore)
        {
            if (SelectLaguage == "한국어") AchieveText.text = "<바다의 신>".ToString();
            if (SelectLaguage == "English") AchieveText.text = "<God of Ocean>".ToString();
            if (SelectLaguage == "日本語") AchieveText.text = "<海のかみさま>".ToString();
        }

        //텍스트 표시되는 부분.
        curScoreText.text = curScore.ToString();
        // GetComponentInChildren searches this object before its children, so it returns
        // tweenScaleScore's own TweenScale when it has one.
        tweenScaleScore.GetComponentInChildren<TweenScale>().PlayForward();
        topScoreText.text = topScore.ToString();
        curPlayScoreText.text = curPlayScore.ToString();

        int changeFeverDis;
        // The fever count is only read here and shown as stored; feverReset sets it to 0.
        changeFeverDis = PlayerPrefs.GetInt("FEVERCOUNT");
        FeverScoreText.text = changeFeverDis.ToString();

        // Persist the best score, which changes only when the record branch raised it.
        PlayerPrefs.SetInt("TOT_SCORE", totScore);
        PlayerPrefs.Save();

        // Shows the saved best, which equals topScore after the comparison above.
        topPlayScoreText.text = totScore.ToString();
    }

    // 피버 횟수를 0으로 초기화 해 준다.
    public void feverReset()
    {
        // Zeroes the stored count and saves at once; the fever label keeps its old number until
        // the next DispScore call.
        PlayerPrefs.SetInt("FEVERCOUNT", 0);
        PlayerPrefs.Save();
    }

    /* Dead 때 뜨는 메세지 */

    public void DeadMessage(int deadMessageA, int deadMessageB) 
    {
        // deadMessageA selects a group and deadMessageB the entry in it, with valid pairs running
        // 1 to 5 by 1 to 6. Any other pair, or an unmatched language, leaves the current text,
        // which is the out-of-energy message from Start unless an earlier call changed it. This
        // only sets text; _deadMassageCtrl makes the panel visible.
        if (deadMessageA == 1 && deadMessageB == 1)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "붉은 불가사리에 공격을 받았습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked by 'Red Star Fish'.".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "レッドスターフィッシュの攻撃しました!".ToString();
        }
        else if (deadMessageA == 1 && deadMessageB == 2)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "화난 푸른 불가사리에 부딪혔습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked by 'Angry Blue Star Fish'.".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "ブルースターフィッシュの攻撃しました!".ToString();
        }
        else if (deadMessageA == 1 && deadMessageB == 3)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "고장 난 톱니바퀴에 부딪혔습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked by 'Gear'".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "故障した歯車の攻撃しました!".ToString();
        }
        else if (deadMessageA == 1 && deadMessageB == 4)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "달콤한 사탕에 공격을 받았습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked by 'Sweety Candy'".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "スイートキャンディの攻撃しました!".ToString();
        }
        else if (deadMessageA == 1 && deadMessageB == 5)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "날카로운 바람개비에 베였습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Get a cut from the 'Sharp Pinwheel".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "鋭い風車の攻撃しました!".ToString();
        }
        else if (deadMessageA == 1 && deadMessageB == 6)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "별똥별에 부딪혔습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked by 'Meteor'".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "流れ星の攻撃しました!".ToString();
        }
        else if (deadMessageA == 2 && deadMessageB == 1)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "성난 성게가 폭발했습니다..".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "'Angry Sea urchins' was exploded..".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "怒るウニがばくはつしました!!".ToString();
        }
        else if (deadMessageA == 2 && deadMessageB == 2)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "가시 복어가 놀래서 폭발했습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Surprised 'Blowfish' exploded".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "フグがばくはつしました!!".ToString();
        }
        else if (deadMessageA == 2 && deadMessageB == 3)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "펑~폭탄이 터졌습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Pow-bomb blast".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "どおんとばくはつしました!!".ToString();
        }
        else if (deadMessageA == 2 && deadMessageB == 4)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "빨간 별풍선이 터졌습니다.뻥~".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "The Red Balloon popped".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "赤い風船がばくはつしました!".ToString();
        }
        else if (deadMessageA == 2 && deadMessageB == 5)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "삐에로 풍선이 폭발했습니다.펑~".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "The clown balloon popped".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "ピエロ風船がばくはつしました!".ToString();
        }
        else if (deadMessageA == 2 && deadMessageB == 6)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "드럼통이 폭발했습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "The Drum was exploded".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "ドラム缶がばくはつしました!!".ToString();
        }
        else if (deadMessageA == 3 && deadMessageB == 1)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "버블피쉬가 폭발했습니다!!.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "BubbleFish Was exploded!!.".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "バブルフィッシュがばくはつしました!!!.".ToString();
        }
        else if (deadMessageA == 3 && deadMessageB == 2)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "놀란 복어가 터졌습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "'Surprised Globefish' was exploded.Opps".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "驚いたフグがばくはつしました!!!".ToString();
        }
        else if (deadMessageA == 3 && deadMessageB == 3)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "고장난 로봇 물고기가 터졌습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "'Robot Fish' was exploded".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "ロボット魚がばくはつしました!!!".ToString();
        }
        else if (deadMessageA == 3 && deadMessageB == 4)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "뜨거운 붕어빵이 터졌습니다.앗 뜨거~~".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Hot 'Fish Bread' was exploded.".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "熱いフナパンがばくはつしました!!".ToString();
        }
        else if (deadMessageA == 3 && deadMessageB == 5)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "욕심쟁이 장난감 쥐가 터졌습니다.찍찍~".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Greedy Mouse toy exploded~Squeaky!!".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "貪欲おもちゃマウスがばくはつしました!。".ToString();
        }
        else if (deadMessageA == 3 && deadMessageB == 6)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "번쩍!!!폭죽이 터졌습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "'Sparkling Fireworks' are exploded".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "ピカピカ!!爆竹がばくはつしました!".ToString();
        }
        else if (deadMessageA == 4 && deadMessageB == 1)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "엄청 빠른 거북이가 들이 받았습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Quick Turtles attacked you".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "クイックカメの攻撃しました".ToString();
        }
        else if (deadMessageA == 4 && deadMessageB == 2)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "아귀가 몸통 박치기를 하였습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked by 'MonkFish'".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "餓鬼の攻撃しました".ToString();
        }
        else if (deadMessageA == 4 && deadMessageB == 3)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "미사일에 공격을 받았습니다.슈슈슉~!".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Received a Missile attack on!".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "ミサイルの攻撃しました".ToString();
        }
        else if (deadMessageA == 4 && deadMessageB == 4)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "투덜이 쿠키맨의 공격을 받았습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked by 'Cookie Man'".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "クッキーマンの攻撃しました".ToString();
        }
        else if (deadMessageA == 4 && deadMessageB == 5)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "깜짝 선물상자가 들이받았습니다. 깜짝이야!!".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "'Suprise Gift Box' Attacked you!!".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "サプライズギフトボックスの攻撃しました".ToString();
        }
        else if (deadMessageA == 4 && deadMessageB == 6)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "달콤 살벌한 호박이 들이받았습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Sweet and cruel Pumpkin was attacked you!!".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "甘く残酷なカボチャはあなたの攻撃しました!!!".ToString();
        }
        else if (deadMessageA == 5 && deadMessageB == 1)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "전기뱀장어에 감전되었습니다.빠지직~".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "You were electrified by 'Electric eel'".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "電気ウナギに感電しました".ToString();
        }
        else if (deadMessageA == 5 && deadMessageB == 2)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "날카로운 갈치에 베였습니다.아야~".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "You were cut with a 'Hairtail Fish'".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "鋭いタチウオにベでした".ToString();
        }
        else if (deadMessageA == 5 && deadMessageB == 3)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "텍사스산 전기톱에 부딪혔습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked on the 'Chainsaw'.".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "チェーンソーの攻撃しました".ToString();
        }
        else if (deadMessageA == 5 && deadMessageB == 4)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "끈적한 용모양엿에 맞았습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked by 'Dragon Candy'.".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "ドラゴンお菓子の攻撃しました!".ToString();
        }
        else if (deadMessageA == 5 && deadMessageB == 5)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "장난감 기차가 들이받았습니다.꽈당~".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "Attacked by 'Toy Train'~chu~chu~".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "おもちゃの列車の攻撃しました".ToString();
        }
        else if (deadMessageA == 5 && deadMessageB == 6)
        {
            if (SelectLaguage == "한국어") _deadMassage.text = "눈부신 형광 물고기에 감전되었습니다.".ToString();
            if (SelectLaguage == "English") _deadMassage.text = "You were electrified by 'Vivid Fish'".ToString();
            if (SelectLaguage == "日本語") _deadMassage.text = "ビビッドフィッシュに感電しました".ToString();
        }
    }
    /* Dead 때 뜨는 메세지 끝 */

    // 죽은 경우 Dead 메세지가 나타남..
    public void _deadMassageCtrl() 
    {
        // Only activates the panel; it shows whatever text Start or DeadMessage last wrote.
        DeadMassageObje.SetActive(true);
    }

    public void AddScoreToLeaderBoard(int ScoreToBoard)
    {
        // Unity's Social API delivers the result to the callback later, and this callback does
        // nothing with it. DispScore calls this once for each matched threshold.
        Social.ReportScore(ScoreToBoard, leaderboard, (bool sucess) =>
        {

        });

    }

    public void Achievement60()
    {
        // Progress 100 marks the achievement complete. DispScore calls this whenever a new best
        // reaches 60 or more, so an unlocked achievement can be reported again.
        Social.ReportProgress(achievement60, 100, (bool success) =>
        {

        });
    }

    public void Achievement120()
    {
        Social.ReportProgress(achievement120, 100, (bool success) =>
        {

        });
    }

    public void Achievement200()
    {
        Social.ReportProgress(achievement200, 100, (bool success) =>
        {

        });
    }

    public void Achievement300()
    {
        Social.ReportProgress(achievement300, 100, (bool success) =>
        {

        });
    }

    public void Achievement400()
    {
        Social.ReportProgress(achievement400, 100, (bool success) =>
        {

        });
    }

    public void Achievement500()
    {
        Social.ReportProgress(achievement500, 100, (bool success) =>
        {

        });
    }

    public void Achievement600()
    {
        // Highest threshold; DispScore reaches it only when a new best is 600 or more, together
        // with every lower achievement.
        Social.ReportProgress(achievement600, 100, (bool success) =>
        {

        });
    }
}

// The "Loading", "Main" and "Prototype" scenes driven through the host.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PlayTests
{
    /// <summary>
    /// Splits a slash-separated script into commands and runs them on the host one after another,
    /// returning their outputs joined in order; for example "tap/wait 0.6" runs "tap" and then
    /// "wait 0.6".
    /// </summary>
    static string Run(Host host, string commands)
    {
        return string.Concat(commands.Split('/').Select(host.Run));
    }

    /// <summary>Main, started (Countinue) and past the first jump cooldown; monsters kill (USESHIELD=2).</summary>
    static Host Play(string prefs = "")
    {
        // The caller's prefs are appended after the defaults, so a test passing its own LANGUAGE
        // puts a second key later in the string; the Korean and Japanese tests below expect that
        // later value to take effect.
        Host host = Game.Start("Main", "LANGUAGE=English USESHIELD=2 " + prefs, seed: 1);
        // Play then waits 0.6 s so the first tap in a test is taken: a second tap within that
        // window is ignored, as the cooldown test shows.
        Run(host, "click GameMgr Countinue/wait 0.6");
        return host;
    }

    /// <summary>
    /// GameObject.Find only returns active objects, so a pooled or hidden object counts as absent
    /// here even though it still exists.
    /// </summary>
    static bool Active(string name) { return GameObject.Find(name) != null; }

    static Vector3 At(string name) { return Game.Find(name).transform.position; }

    /// <summary>
    /// Re-read on every access, so it always reflects the current scene after a restart or a new
    /// Game.Start.
    /// </summary>
    static CharacterCtrl Player { get { return Game.Get<CharacterCtrl>("Player"); } }

    /// <summary>Takes a pooled (inactive) object out onto the player for one frame.</summary>
    static void Put(Host host, string pooled)
    {
        // Pooled objects are inactive and so invisible to GameObject.Find; the lookup walks the
        // root objects by exact name instead, and First throws if no root has that name.
        GameObject go = Engine.Roots().First(o => o.name == pooled);
        go.transform.position = At("Player");
        go.SetActive(true);
        // One short wait lets a frame run so the object's contact with the player is handled
        // before the caller inspects the result.
        host.Run("wait 0.02");
    }

    static float Gain(Host host, string pooled)
    {
        float before = Player.current_time;
        Put(host, pooled);
        // The result is the change in the player's time gauge over that one frame; the gauge keeps
        // draining, so a pickup that adds nothing gives a small negative number.
        return Player.current_time - before;
    }

    /// <summary>Steps frame by frame until another scene is loaded (at most 2 s) and names it.</summary>
    static string NextScene(Host host)
    {
        string from = Engine.LoadedScene;
        // Polls in 0.02 s steps for at most 120 steps; if no load happens, the unchanged scene
        // name is returned and the caller's assertion on the expected name fails.
        for (int i = 0; i < 120 && Engine.LoadedScene == from; i++) host.Run("wait 0.02");
        return Engine.LoadedScene;
    }

    /// <summary>
    /// Counts non-overlapping occurrences by splitting: "a X b X" split on "X" gives three pieces,
    /// so the count is 2.
    /// </summary>
    static int Count(string text, string part) { return text.Split(part).Length - 1; }

    [Fact]
    public void LoadingShowsOneTipThenLoadsMain()
    {
        Host host = Game.Start("Loading", "LANGUAGE=English", seed: 1);
        string[] tips = { "ShieldTip", "DoubleCoinTip", "SightTip", "ChargeTip", "SafetyZoneTip", "FeverTip", "ADSTip", "PresentTip", "TouchTip", "TouchTip2" };
        // With seed 1, exactly one tip is shown, and it is one from SafetyZoneTip onward in this
        // array.
        Assert.Single(tips, Active);
        Assert.True(Array.FindIndex(tips, Active) >= 4);
        // The checks at 0.9 s and 1.1 s bracket the moment the Loading scene hands over to Main.
        host.Run("wait 0.9");
        Assert.Equal("Loading", Engine.LoadedScene);
        host.Run("wait 0.2");
        Assert.Equal("Main", Engine.LoadedScene);
        Assert.True(Active("GameUI"));
    }

    [Fact]
    public void PlayStartBuildsSavedStageAndCharacterPaused()
    {
        // No Countinue click is made, so Main stays paused at time scale 0. Every generator clone
        // must come from set 2 and none from set 0, and a best of 130 falls in the 60 to 199 band.
        Game.Start("Main", "LANGUAGE=English selectedMap=2 selectedPlayer=5 MONEY=7 TOT_SCORE=130");
        foreach (string part in new[] { "MonGenerators", "BaseGenerator", "ItemGenerator", "Back", "Set" })
        {
            Assert.True(Active(part + "2(Clone)"));
            Assert.False(Active(part + "0(Clone)"));
        }
        Assert.Equal("tranModel", Game.Find("charsPrefabs5(Clone)").transform.parent.name);
        Assert.Equal("7", Game.Text("TotalMoneyText"));
        Assert.Equal("0", Game.Text("curScoreText"));
        Assert.Equal("130", Game.Text("topScoreText"));
        Assert.Equal("<Advanced Scuba Diver>", Game.Text("AchieveText"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void SwitchedOnItemsSpendOneAndSwitchOffAtTheLast()
    {
        Game.Start("Main", "COIN=3 USECOIN=1 SIGHT=1 USESIGHT=1 CHARGE=3 USECHARGE=1");
        // Starting Main spends one of each item whose USE flag is 1: COIN and CHARGE go from 3 to
        // 2 and stay switched on, while SIGHT goes from 1 to 0 and its USE flag becomes 2.
        Assert.Equal((2, 1, 0, 2, 2, 1), (Game.Int("COIN"), Game.Int("USECOIN"), Game.Int("SIGHT"), Game.Int("USESIGHT"), Game.Int("CHARGE"), Game.Int("USECHARGE")));
        Game.Start("Main", "COIN=1 USECOIN=1 SIGHT=3 USESIGHT=1 CHARGE=1 USECHARGE=1");
        // Here the last coin and charge are spent, so both switch to 2, and sight keeps 2 with its
        // flag still 1.
        Assert.Equal((0, 2, 2, 1, 0, 2), (Game.Int("COIN"), Game.Int("USECOIN"), Game.Int("SIGHT"), Game.Int("USESIGHT"), Game.Int("CHARGE"), Game.Int("USECHARGE")));
        // A USE value of 2 means the item is off: the stock is left at 3 and the coin icon is
        // hidden.
        Game.Start("Main", "COIN=3 USECOIN=2");
        Assert.Equal((3, 2), (Game.Int("COIN"), Game.Int("USECOIN")));
        Assert.False(Active("coinIcon"));
    }

    [Fact]
    public void TapDivesOneStepScoresAndSpawnsBelow()
    {
        Host host = Play("TOT_SCORE=0");
        host.Run("tap");
        // One tap moves the player and its generators down by exactly one unit and spawns a
        // monster four units further down, at -5.
        Assert.Equal(-1f, At("Player").y);
        Assert.Equal(-1f, At("MonGenerators0(Clone)").y);
        Assert.Equal("1", Game.Text("curScoreText"));
        Assert.Equal("1", Game.Text("topScoreText"));
        // With a saved best of 0, a score of 1 is a new best, so both saved totals become 1 and
        // the new-best marker is shown.
        Assert.Equal((1, 1), (Game.Int("TOT_SCORE"), Game.Int("TotalScore")));
        Assert.Equal(-5f, At("monsterA_0").y);
        Assert.True(Active("newTopScore"));
        // After the cooldown a second tap leaves two pooled items active; pooled names carry an
        // underscore, as in itemDMoney_0.
        Run(host, "wait 0.6/tap");
        Assert.Equal(2, Engine.Roots().Count(o => o.activeSelf && o.name.StartsWith("item") && o.name.Contains('_')));
    }

    [Fact]
    public void JumpWaitsOutTheCooldownAndIgnoresUiTaps()
    {
        Host host = Play();
        // The second tap comes inside the cooldown, so only one step down is made.
        Run(host, "tap/tap");
        Assert.Equal(-1f, At("Player").y);
        Assert.False(Active("touchHand"));
        // Clicking the Countinue button counts as a UI tap, not a dive, so the player and the base
        // generator both stay at -1.
        Run(host, "wait 0.6/click GameMgr Countinue");
        Assert.Equal(-1f, At("Player").y);
        Assert.Equal(-1f, At("BaseGenerator0(Clone)").y);
        host.Run("tap");
        Assert.Equal(-2f, At("Player").y);
        Assert.Equal(-2f, At("BaseGenerator0(Clone)").y);
        Assert.Equal("2", Game.Text("curScoreText"));
    }

    [Fact]
    public void BestScoreStaysAboveAndRankFollowsTheBands()
    {
        Host host = Play("TOT_SCORE=5");
        host.Run("tap");
        // A current score of 1 does not beat the saved 5, so the best stays at 5 and the normal
        // score panel replaces the new-best one.
        Assert.Equal(("1", "5", 5), (Game.Text("curScoreText"), Game.Text("topScoreText"), Game.Int("TOT_SCORE")));
        Assert.True(Active("normalScore"));
        Assert.False(Active("newTopScore"));
        // DispScore adds 10 to the current 1, giving 11, which becomes the new best and is saved.
        host.Run("click GameUI DispScore 10");
        Assert.Equal(("11", 11), (Game.Text("topScoreText"), Game.Int("TOT_SCORE")));
        // Each pair sits on one side of a rank boundary, for example 59 is still Junior Skin Diver
        // and 60 is Scuba Diver; a fresh start per value reads the rank from the saved best alone.
        var bands = new[] { (59, "<Junior Skin Diver>"), (60, "<Scuba Diver>"), (199, "<Advanced Scuba Diver>"), (200, "<Master Scuba Diver>"),
            (499, "<Technical Diver>"), (500, "<Human Seal>"), (699, "<Child of Ocean>"), (700, "<God of Ocean>") };
        foreach ((int best, string title) in bands)
        {
            Game.Start("Main", "LANGUAGE=English TOT_SCORE=" + best);
            Assert.Equal(title, Game.Text("AchieveText"));
        }
        // 120 falls in the same band as 130 above, so only the language of the rank text changes.
        Game.Start("Main", "LANGUAGE=한국어 TOT_SCORE=120");
        Assert.Equal("<어드밴스드 다이버>", Game.Text("AchieveText"));
    }

    [Fact]
    public void NewBestReportsEveryAchievementReachedAndTheLeaderboard()
    {
        Host host = Game.Start("Main", "LANGUAGE=English");
        // Reaching 60 from 0 reports the 60 achievement at 100 percent and the score to the
        // leaderboard, but not the 120 achievement.
        string first = host.Run("click GameUI DispScore 60");
        Assert.Contains("Social.ReportProgress YOUR_ACHIEVEMENT_60_ID 100", first);
        Assert.Contains("Social.ReportScore 60 to YOUR_LEADERBOARD_ID", first);
        Assert.DoesNotContain("120_ID", first);
        // Adding 140 raises the best to 200: three achievements are reported in one step, the 200
        // one once, and the score 200 is reported three times; nothing at 300 is reached.
        string more = host.Run("click GameUI DispScore 140");
        Assert.Equal(3, Count(more, "Social.ReportProgress"));
        Assert.Equal(1, Count(more, "YOUR_ACHIEVEMENT_200_ID"));
        Assert.Equal(3, Count(more, "Social.ReportScore 200 "));
        Assert.DoesNotContain("300_ID", more);
        // Adding 0 makes no new best, so no social reports are made at all.
        Assert.DoesNotContain("Social", host.Run("click GameUI DispScore 0"));
    }

    [Fact]
    public void BackdropsSwitchAtJumpTotals()
    {
        Host host = Game.Start("Main");
        // The counts accumulate: 59 leaves the first backdrop hidden, and one more jump reaches 60
        // and shows it.
        host.Run("click BackGenerator JumpCounts 59");
        Assert.False(Active("_backType1"));
        host.Run("click BackGenerator JumpCounts 1");
        Assert.True(Active("_backType1"));
        host.Run("click BackGenerator JumpCounts 60");
        Assert.True(Active("_backType2"));
        host.Run("click BackGenerator JumpCounts 80");
        // Further totals swap backdrops: by the third call the first is hidden and the third
        // shown, and the last call hides the second and shows the fourth.
        Assert.Equal((false, true, true), (Active("_backType1"), Active("_backType2"), Active("_backType3")));
        host.Run("click BackGenerator JumpCounts 100");
        Assert.Equal((false, true), (Active("_backType2"), Active("_backType4")));
    }

    [Fact]
    public void PoolsSpawnAtTheMarksAndRecycleSixAboveTheCamera()
    {
        Host host = Play();
        host.Run("tap");
        // After one tap each pool has placed an object at its fixed mark; only the monster's x
        // varies, within half a unit of 0.
        Assert.InRange(At("monsterA_0").x, -0.5f, 0.5f);
        Assert.Equal(new Vector3(0, -4, 0.6f), At("itemDMoney_0"));
        Assert.Equal(-3f, At("BaseB_0").y);
        foreach (string pooled in new[] { "monsterA_0", "itemDMoney_0", "BaseB_0" })
        {
            // The player is at -1 here; each pooled object survives at 4.9 and goes back to its
            // pool once it reaches 5.
            host.Run("drag " + pooled + " 0 4.9 0");
            Assert.True(Active(pooled));
            host.Run("drag " + pooled + " 0 5 0");
            Assert.False(Active(pooled));
        }
        // The Set clone uses a higher limit: it survives at 10.9 and is deactivated at 11.
        host.Run("drag Set0(Clone) 0 10.9 0");
        Assert.True(Active("Set0(Clone)"));
        host.Run("drag Set0(Clone) 0 11 0");
        Assert.False(Active("Set0(Clone)"));
    }

    [Fact]
    public void DivingOntoACoinPaysIt()
    {
        Host host = Play("MONEY=5");
        // Four dives spaced past the cooldown bring the player to -4, the coin's mark, which
        // collects it: MONEY goes from 5 to 6 and the run's coin count shows 1.
        Run(host, "tap/wait 0.5/tap/wait 0.5/tap/wait 0.5/tap");
        Assert.Equal(-4f, At("Player").y);
        Assert.False(Active("itemDMoney_0"));
        Assert.Equal(6, Game.Int("MONEY"));
        Assert.Equal(("6", "1"), (Game.Text("TotalMoneyText"), Game.Text("PlayGetMoneyText")));
    }

    [Fact]
    public void RefillsAddTimeUpTo80DoubledByCharge()
    {
        // Each case runs in its own game: refills A, B and C add 6, 12 and 24 seconds, and with a
        // charge switched on the first two already give 12 and 24.
        foreach ((string prefs, int[] gains) in new[] { ("", new[] { 6, 12, 24 }), ("CHARGE=2 USECHARGE=1", new[] { 12, 24 }) })
        {
            Host host = Play(prefs);
            // The 15.4 s wait drains the gauge so the early refills are not clipped by the cap.
            host.Run("wait 15.4");
            string[] pickups = { "itemA_0", "itemB_0", "itemC_0" };
            // The 0.15 s tolerance allows for the gauge draining during the frame of the pickup.
            for (int i = 0; i < gains.Length; i++) Assert.InRange(Gain(host, pickups[i]), gains[i] - 0.15f, gains[i]);
            // A second refill then tops the gauge up to the 80 s cap.
            Put(host, "itemC_1");
            Assert.InRange(Player.current_time, 79.8f, 80f);
        }
    }

    [Fact]
    public void CoinPaysOneOrTwoWithDoubleCoinAndItem0OnlyVanishes()
    {
        Host host = Play("MONEY=5");
        // This item adds no time, so the gauge only drains, and the item is removed.
        Assert.True(Gain(host, "itemENone_0") < 0);
        Assert.False(Active("itemENone_0"));
        Put(host, "itemDMoney_0");
        Assert.Equal(6, Game.Int("MONEY"));
        host.Run("wait 0.2");
        // Without a double coin, one coin pays exactly once, even after a further wait.
        Assert.Equal(6, Game.Int("MONEY"));
        host = Play("MONEY=5 COIN=2 USECOIN=1");
        Put(host, "itemDMoney_0");
        Assert.Equal(6, Game.Int("MONEY"));
        host.Run("wait 0.2");
        // With a double coin switched on, the second coin arrives after a short delay: 5 becomes 6
        // at once and 7 within 0.2 s, and the run's coin count shows 2.
        Assert.Equal(7, Game.Int("MONEY"));
        Assert.Equal(("7", "2"), (Game.Text("TotalMoneyText"), Game.Text("PlayGetMoneyText")));
    }

    [Fact]
    public void MonsterHitKillsNamesItAndOpensTheResults()
    {
        Host host = Play("selectedMap=2");
        // Dragging the monster one unit down puts it on the player, who sits at -1 after the tap.
        Run(host, "tap/drag monsterA_0 0 -1 0");
        // The message names the monster of map 2.
        Assert.Equal("Attacked by 'Gear'", Game.Text("_deadMassage"));
        Assert.True(Active("resultWindow"));
        Assert.Equal((false, true), (Active("Main Camera"), Active("DeathCamera")));
        // Death swaps to the death camera and slows time to 0.6 rather than stopping it.
        Assert.Equal(0.6f, Time.timeScale);
        host.Run("click GameUI _deadMassageCtrl");
        Assert.True(Active("DeadMassageObje"));
    }

    [Fact]
    public void ShieldTakesOneHitAndIsSpentTwoSecondsLater()
    {
        Host host = Play("SHIELD=2 USESHIELD=1");
        Assert.True(Active("shield"));
        // Repeated contacts within 1.8 s are all absorbed by one shield: it is hidden and no
        // results open, but the saved stock is not yet reduced.
        Run(host, "tap/drag monsterA_0 0 -1 0/drag monsterA_0 0 -3 0/drag monsterA_0 0 -1 0/drag monsterA_0 0 -3 0/wait 1.8");
        Assert.False(Active("shield"));
        Assert.False(Active("resultWindow"));
        Assert.Equal(2, Game.Int("SHIELD"));
        host.Run("wait 0.2");
        // The stock drops by one only about 2 s after the hit, and then the next contact kills.
        Assert.Equal((1, 1, "1"), (Game.Int("SHIELD"), Game.Int("USESHIELD"), Game.Text("curShieldText")));
        host.Run("drag monsterA_0 0 -1 0");
        Assert.True(Active("resultWindow"));
        host = Play("SHIELD=1 USESHIELD=1");
        Run(host, "tap/drag monsterA_0 0 -1 0/drag monsterA_0 0 -3 0/wait 2.1");
        // Spending the last shield also switches it off, setting USESHIELD to 2.
        Assert.Equal((0, 2), (Game.Int("SHIELD"), Game.Int("USESHIELD")));
    }

    [Fact]
    public void EmptyGaugeKillsAndTheMessageSpeaksTheSavedLanguage()
    {
        Host host = Play("LANGUAGE=한국어");
        // The gauge runs out between 19 and 20.5 s into the run, which opens the results with the
        // message in the saved language.
        host.Run("wait 19");
        Assert.False(Active("resultWindow"));
        host.Run("wait 1.5");
        Assert.True(Active("resultWindow"));
        Assert.Equal("에너지가 바닥 났습니다!!", Game.Text("_deadMassage"));
        // Escape on the results screen pauses the game fully, setting the time scale to 0.
        Run(host, "key escape/wait 0.1");
        Assert.Equal(0f, Time.timeScale);
        host = Play("LANGUAGE=日本語");
        Run(host, "tap/drag monsterA_0 0 -1 0");
        // A monster death on the default map gives the Japanese attack message, so both kinds of
        // death message follow the saved language.
        Assert.Equal("レッドスターフィッシュの攻撃しました!", Game.Text("_deadMassage"));
    }

    [Fact]
    public void FeverCountStartsAtZeroCountsNearMissesAndPaysCoins()
    {
        Host host = Play("FEVERCOUNT=5 MONEY=3");
        // A saved fever count is reset to 0 when Play starts.
        Assert.Equal(0, Game.Int("FEVERCOUNT"));
        host.Run("tap");
        // The sign of the monster's x scale gives the side it faces; placing it 1.5 units to that
        // side of the player makes a near miss instead of a hit.
        string away = Game.Find("monsterA_0").transform.localScale.x > 0 ? "1.5" : "-1.5";
        Run(host, "drag monsterA_0 " + away + " -1 0/wait 0.5");
        Assert.False(Active("resultWindow"));
        Assert.Equal(1, Game.Int("FEVERCOUNT"));
        host.Run("click Player FeverAddCoin");
        // The coin is saved and labelled at once, but the total money text still shows 3 until the
        // delayed update 1.1 s later.
        Assert.Equal((4, "+ 1", "3"), (Game.Int("MONEY"), Game.Text("FeverAddCoinText"), Game.Text("TotalMoneyText")));
        host.Run("wait 1.1");
        Assert.Equal("4", Game.Text("TotalMoneyText"));
        // A hit after the near miss kills, and the fever count is kept at 1 until feverReset
        // clears it.
        Run(host, "drag monsterA_0 3 -3 0/drag monsterA_0 0 -1 0/wait 1");
        Assert.True(Active("resultWindow"));
        Assert.Equal(1, Game.Int("FEVERCOUNT"));
        host.Run("click GameUI feverReset");
        Assert.Equal(0, Game.Int("FEVERCOUNT"));
    }

    [Fact]
    public void AfterTheDeathRestartOrGoToTheLobby()
    {
        Host host = Play("TOT_SCORE=0");
        Run(host, "tap/drag monsterA_0 0 -1 0/click GameMgr reStart/wait 1");
        // reStart puts the player back at 0 and clears the run score while keeping the best of 1.
        Assert.Equal(0f, At("Player").y);
        Assert.False(Active("resultWindow"));
        Assert.Equal(("0", "1"), (Game.Text("curScoreText"), Game.Text("topScoreText")));
        Run(host, "click GameMgr Countinue/wait 0.6/tap/drag monsterA_0 0 -1 0/click GameMgr SelectChar");
        // SelectChar needs a death first, so the run is restarted, continued and ended again
        // before clicking it.
        Assert.Equal("SelectChar", NextScene(host));
        host = Play();
        Run(host, "click LoadingSelectCharScene LoadLobby/wait 0.7");
        // The lobby load is delayed: Main is still loaded 0.7 s after the click.
        Assert.Equal("Main", Engine.LoadedScene);
        Assert.Equal("Lobby", NextScene(host));
    }

    [Fact]
    public void PauseStopsTheGaugeAndCountinueResumes()
    {
        Host host = Play();
        Run(host, "click GameMgr Pause/wait 0.6");
        // The 0.6 s wait lets the pause take hold before the gauge is sampled.
        float frozen = Player.current_time;
        host.Run("wait 1");
        Assert.Equal(frozen, Player.current_time);
        host.Run("click GameMgr Countinue");
        Assert.Equal(1f, Time.timeScale);
        host.Run("wait 0.1");
        // After Countinue the time scale is back to 1 and the gauge drains again within 0.1 s.
        Assert.True(Player.current_time < frozen);
    }

    [Fact]
    public void QuitWindowsPauseResumeAndQuit()
    {
        Host host = Game.Start("SelectChar");
        Run(host, "key escape/wait 0.4");
        // On SelectChar, escape pauses the game and the quit window's scale tween is fully played
        // out after 0.4 s.
        Assert.Equal((0f, 1f), (Time.timeScale, Game.Get<TweenScale>("QuitWin").tweenFactor));
        host.Run("click Quit QuitGameOff");
        Assert.Equal(1f, Time.timeScale);
        host = Play();
        host.Run("key escape");
        // In Main the quit prompt uses its own camera, hiding the main one until QuitGameOff swaps
        // them back.
        Assert.Equal((0f, true, false), (Time.timeScale, Active("QuitCam"), Active("MainCam")));
        host.Run("click QuitMain QuitGameOff");
        Assert.Equal((1f, false, true), (Time.timeScale, Active("QuitCam"), Active("MainCam")));
        Run(host, "key escape/click QuitMain QuitGameOn/wait 1");
        Assert.True(Engine.QuitRequested);
        // The SelectChar quit window's QuitGameOn also requests the quit.
        Run(Game.Start("SelectChar"), "key escape/click Quit QuitGameOn/wait 1");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void ResetSwitchesItemsOffThenResetAllWipes()
    {
        Host host = Game.Start("Main", "SHIELD=2 USESHIELD=1 COIN=2 USECOIN=1 CHARGE=2 USECHARGE=1 SIGHT=2 USESIGHT=1 "
            + "SoundOnOff=1 MusicOnOff=1 VIBRATE=1 selectedPlayer=4 selectedMap=3 MONEY=9");
        // ResetUseValue switches every item off by setting its USE flag to 2 and zeroes the sound,
        // music, vibrate and selection keys, but keeps stocks and money.
        host.Run("click PlayerPrefsCtrl ResetUseValue");
        foreach (string key in new[] { "USESHIELD", "USECOIN", "USECHARGE", "USESIGHT" }) Assert.Equal(2, Game.Int(key));
        foreach (string key in new[] { "SoundOnOff", "MusicOnOff", "VIBRATE", "selectedPlayer", "selectedMap" }) Assert.Equal(0, Game.Int(key));
        Assert.Equal((2, 9), (Game.Int("SHIELD"), Game.Int("MONEY")));
        host.Run("click GameUI resetAll");
        // resetAll removes every saved key, leaving no PlayerPrefs at all.
        Assert.Empty(PlayerPrefs.All());
    }

    [Fact]
    public void PrototypesAnswerUpDownAndTaps()
    {
        Host host = Game.Start("Prototype", seed: 1);
        Run(host, "key up/key up");
        // With seed 1, two Up presses leave between 2 and 14 strip clones at consecutive z values
        // starting at 12.
        float[] strips = Engine.Roots().Where(o => o.name.EndsWith("(Clone)")).Select(o => o.transform.position.z).ToArray();
        Assert.InRange(strips.Length, 2, 14);
        Assert.Equal(Enumerable.Range(12, strips.Length).Select(z => (float)z), strips);
        Run(host, "key down/key down");
        // The two Down presses add two more clones, at heights 1 and 0.
        Assert.Equal(new[] { 1f, 0f }, Engine.Roots().Where(o => o.name.EndsWith("(Clone)")).Skip(strips.Length).Select(o => o.transform.position.y));
        Run(host, "tap/wait 0.3");
        // A tap moves the generator down one unit and puts the monster mark at -6.
        Assert.Equal((-1f, -6f), (At("Generator").y, At("monPos").y));
        GameObject[] spawned = Engine.Roots().Where(o => o.name.EndsWith("(Clone)")).Skip(strips.Length + 2).ToArray();
        // Clones made by that tap, after the strips and the two from Down, are four objects at -5
        // and -6, exactly one of them a monster and one a base.
        Assert.Equal(new[] { -5f, -6f, -6f, -6f }, spawned.Select(o => o.transform.position.y).OrderByDescending(y => y));
        Assert.Equal(1, spawned.Count(o => o.tag == "MONSTER"));
        Assert.Equal(1, spawned.Count(o => o.tag == "BASE"));
        // Twenty more taps, 21 in all, show the first backdrop and hide the set.
        for (int i = 1; i < 21; i++) Run(host, "tap/wait 0.2");
        Assert.Equal((true, false), (Active("_backType1"), Active("_set")));
    }

    [Fact]
    public void MonsterRangeGrowsOnceAtEachScoreAndStopsAtTheLastMonster()
    {
        Host host = Game.Start("Prototype", seed: 1);
        // curIncreaseMonLv is private, so it is read through reflection on the Generator instance.
        FieldInfo level = typeof(Generator).GetField("curIncreaseMonLv", BindingFlags.Instance | BindingFlags.NonPublic);
        // Starting the count at 4 and tapping three times raises the monster level to 2.
        Run(host, "click Generator JumpCount 4/tap/tap/wait 0.3/tap/wait 0.3");
        Assert.Equal(2, level.GetValue(Game.Get<Generator>("Generator")));
        // Level 18 with a count of 354 puts the next 20 dives past the last monster; the level
        // stops at 22 and no exception appears in the output.
        Run(host, "click Generator increaseMonLv 18/click Generator JumpCount 354");
        string dive = Run(host, string.Join("/", Enumerable.Repeat("tap/wait 0.2", 20)));
        Assert.Equal(22, level.GetValue(Game.Get<Generator>("Generator")));
        Assert.DoesNotContain("Exception", dive);
    }

    [Fact]
    public void PrototypeTriggersFrontPiecesPickupsDestroyersAndPlatforms()
    {
        Host host = Game.Start("Prototype", seed: 1);
        Run(host, "tap/wait 0.3/tap/wait 0.3/tap/wait 0.3");
        // After three dives the front piece lies between -9 and -8; its front trigger is shown and
        // then hidden within 1 s.
        Assert.InRange(At("front0(Clone)").y, -9f, -8f);
        Assert.True(Active("front"));
        host.Run("wait 1");
        Assert.False(Active("front"));
        Assert.False(Active("DestroyerSec"));
        // Moving the front piece left and then up removes it.
        Run(host, "drag front0(Clone) -10 0 0/drag front0(Clone) -10 5 0");
        Assert.False(Active("front0(Clone)"));
        string platform = GameObject.FindGameObjectsWithTag("BASE")[0].name;
        // Dragging a platform three units up recycles it below, to a height of -9 at z 1, with x
        // within half a unit of 0.
        host.Run("drag " + platform + " 0 3 0");
        Vector3 moved = At(platform);
        Assert.Equal((-9f, 1f), (moved.y, moved.z));
        Assert.InRange(moved.x, -0.5f, 0.5f);
        HealthBar_Pickup_CSHARP health = Game.Get<HealthBar_Pickup_CSHARP>("HealthBar_Pickup_CSHARP");
        foreach ((string tag, float hp, int money) in new[] { ("Heal", 100f, 0), ("Hurt", 75f, 0), ("Money", 75f, 25) })
        {
            GameObject pickup = GameObject.Find(GameObject.FindGameObjectsWithTag(tag)[0].name);
            host.Run("drag " + pickup.name + " 10 0 0");
            // Unity's bool conversion is false for a destroyed object, so this checks that the
            // pickup is gone.
            Assert.False(pickup);
            // Heal fills health to 100, Hurt takes 25 off, and Money adds 25 coins without
            // changing health.
            Assert.Equal((hp, money), (health.curHP, health.Money));
        }
    }
}

// The lobby's panels, shops, toggles, language and decorations through the host's "Lobby" and
// "SelectChar" scenes, then the rules they rest on: stock cap and too few coins, price tint bands,
// stage conditions and purchase, rank bands, zero-stock item toggles, first-run language.
using System;
using System.Linq;
using AnimationOrTween;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the host on freshly saved PlayerPrefs, drives it with host commands, then reads
/// components and prefs; several assertions join the Dir codes of a few tweens into one string, so
/// "&lt;&lt;&gt;" reads as reversed, reversed, forward.
/// </summary>
public class LobbyTests
{
    /// <summary>How a tween was last played, as the host's show prints it: ">" forward, "<" reverse, "" never.</summary>
    static string Dir(UITweener tween)
    {
        // Reverse is checked first, so a tween played backwards reads "<" whether or not it still
        // runs; a forward tween reads ">" while running, and once finished and disabled because
        // its factor stays above 0; only a disabled tween at factor 0 reads "".
        if (tween.direction == Direction.Reverse) return "<";
        return tween.enabled || tween.tweenFactor > 0 ? ">" : "";
    }

    static string Dir<T>(GameObject go) where T : UITweener { return Dir(go.GetComponent<T>()); }

    /// <summary>The object of that name under an active object, shown or hidden.</summary>
    static GameObject Part(string objectName, string name)
    {
        // The outer object has to be active for Game.Find to see it, but passing true also
        // searches inactive children; First throws, failing the test, when no child has that name.
        return Game.Find(objectName).GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject;
    }

    static Host Lobby(string prefs = "", int? seed = null)
    {
        // Starts straight in SelectChar rather than the Lobby loading scene, with English already
        // saved so the first-run language choice is skipped; the extra prefs follow, and a
        // repeated key replaces the earlier value.
        return Game.Start("SelectChar", "LANGUAGE=English " + prefs, SystemLanguage.English, seed);
    }

    [Fact]
    public void FirstRunSavesLanguageShowsLoadingAndTipThenEntersLobby()
    {
        // No LANGUAGE is saved, so the device language decides it; the fixed seed makes the tip
        // asserted below the same on every run.
        Host host = Game.Start("Lobby", "", SystemLanguage.Japanese, 1);
        Assert.Equal("日本語", PlayerPrefs.GetString("LANGUAGE"));
        UILabel percent = Game.Get<UILabel>("textscript");
        Assert.Equal("0", percent.text);
        Assert.Equal("GoFont", percent.trueTypeFont.name);
        Loading_Tip tips = Game.Get<Loading_Tip>("Loading_Tip");
        // Without true inactive children are left out, and Skip(1) drops the first entry, the
        // Loading_Tip object itself, so what remains is the one tip showing.
        Assert.Equal(new[] { "FeverTip" }, tips.GetComponentsInChildren<Transform>().Skip(1).Select(t => t.name));
        // A wait of 0.02 s is enough for the loading scene to hand over to SelectChar.
        host.Run("wait 0.02");
        Assert.Equal("SelectChar", Engine.LoadedScene);
        Assert.Equal("ブルーオーシャン", Game.Get<SelectMap>("SelectMap").selectMapText.text);
        float clicked = Time.time;
        host.Run("click LoadingSelectCharScene LoadLobby");
        while (Engine.LoadedScene == "SelectChar" && Time.time < clicked + 2) host.Run("wait 0.0167");
        Assert.Equal("Lobby", Engine.LoadedScene);
        // The delay before Lobby loads must fall between 0.8 and 0.9 s, which at 0.0167 s a frame
        // is roughly 48 to 53 frames.
        Assert.InRange(Time.time - clicked, 0.8f, 0.9f);
    }

    [Theory]
    [InlineData(SystemLanguage.Korean, "", "한국어")]
    [InlineData(SystemLanguage.English, "", "English")]
    [InlineData(SystemLanguage.Japanese, "LANGUAGE=English", "English")]
    public void FirstRunLanguageFollowsTheDeviceUnlessOneIsSaved(SystemLanguage device, string prefs, string saved)
    {
        // A saved LANGUAGE wins over the device; only the Japanese first run above gives the
        // percentage label a font.
        Game.Start("Lobby", prefs, device);
        Assert.Equal(saved, PlayerPrefs.GetString("LANGUAGE"));
        Assert.Null(Game.Get<UILabel>("textscript").trueTypeFont);
    }

    [Fact]
    public void PanelsSwitchAndTheCoinDisplayShowsTheBalance()
    {
        Host host = Lobby("MONEY=1234");
        SelectWinButtonCtrl win = Game.Get<SelectWinButtonCtrl>("SelectWinBtnCtrl");
        Assert.Equal("1234", Game.Text("CurCoin"));
        Assert.True(win._GoWin.activeSelf);
        // Opening the item shop hides the start panel and scales the shop in; the capture button
        // then scales the shop out, fades the capture panel in and slides the coin display away,
        // and the start button brings both back.
        host.Run("click SelectWinBtnCtrl ItemWinButton");
        Assert.False(win._GoWin.activeSelf);
        Assert.Equal(">", Dir<TweenScale>(win._ItemShopWin));
        host.Run("click SelectWinBtnCtrl CaptureButton");
        Assert.Equal("<", Dir<TweenScale>(win._ItemShopWin));
        Assert.Equal(">", Dir<TweenAlpha>(win._CaptureWin));
        Assert.Equal("<", Dir<TweenPosition>(win._CurCoin));
        host.Run("click SelectWinBtnCtrl GoWinButton");
        Assert.True(win._GoWin.activeSelf);
        Assert.Equal(">", Dir<TweenPosition>(win._CurCoin));
    }

    [Theory]
    [InlineData("INVITECOUNT=4", false)]
    [InlineData("INVITECOUNT=5", true)]
    [InlineData("INVITECOUNT=9 INVITECOUNT5=1", false)]
    [InlineData("INVITECOUNT=10 INVITECOUNT5=1", true)]
    [InlineData("INVITECOUNT=10 INVITECOUNT5=1 INVITECOUNT10=1", false)]
    [InlineData("INVITECOUNT=11", false)]
    public void InviteBadgeShowsWhileAnInviteRewardIsDue(string prefs, bool badge)
    {
        // The badge shows at 5 invites before the 5 reward is taken and at 10 once it is taken but
        // the 10 reward is not; 4, 9, 11 with no reward taken and 10 with both taken show none.
        Lobby(prefs);
        Assert.Equal(badge, Game.Get<SelectWinButtonCtrl>("SelectWinBtnCtrl")._CoinShopWinNew.activeSelf);
    }

    [Fact]
    public void BrowseToAStageBuyItAndSeeItsName()
    {
        Host host = Lobby("MONEY=1500 TOT_SCORE=90 Map1=1");
        SelectMap map = Game.Get<SelectMap>("SelectMap");
        // Two steps right reach stage 2, whose counter reads "( 3" and whose price is 600.
        host.Run("click SelectMap right");
        host.Run("click SelectMap right");
        Assert.Equal(new[] { "Factory", "( 3", "600" }, new[] { map.selectMapText.text, map.MapCountCurText.text, map.MapPriceText.text });
        // The capture background follows the stage being browsed, before it is bought.
        Assert.True(Game.Get<CaptureBgCtrl>("CaptureCtrl").CaptureBg[2].activeSelf);
        Assert.True(map.purchaseYes.activeSelf);
        // The achievement report is read from the line the Social stub prints.
        Assert.Contains("Social.ReportProgress ACHIEVEMENT_3_MAPS_ID", host.Run("click SelectMap Purchase"));
        // 1500 - 600 leaves 900, and the stage is owned and selected at once.
        Assert.Equal(new[] { 1, 900, 2 }, new[] { Game.Int("Map2"), Game.Int("MONEY"), Game.Int("selectedMap") });
        Assert.Equal("900", Game.Text("CurCoin"));
        Assert.True(map.select.activeSelf);
        host.Run("click SelectWinBtnCtrl CaptureButton");
        Assert.Equal("Factory", Game.Get<GoWinMap>("GoWinMap").selectMapText.text);
    }

    /// <summary>Stage 1 costs 400 and needs a score of 40; stage 5 (left of stage 0) costs 800 and needs two owned stages.</summary>
    [Theory]
    [InlineData("right", "MONEY=400 TOT_SCORE=40", ">>")]
    [InlineData("right", "MONEY=399 TOT_SCORE=40", "<>")]
    [InlineData("right", "MONEY=400 TOT_SCORE=39", "><")]
    [InlineData("left", "MONEY=800 Map1=1", ">>")]
    [InlineData("left", "MONEY=800", "><")]
    public void StageIsSoldOnlyWhenCoinsScoreAndOwnedStagesSuffice(string browse, string prefs, string met)
    {
        Host host = Lobby(prefs);
        // Stage 1 is one step right; stage 5 is one step left, wrapping from stage 0.
        int stage = browse == "right" ? 1 : 5, money = Game.Int("MONEY");
        host.Run("click SelectMap " + browse);
        SelectMap map = Game.Get<SelectMap>("SelectMap");
        bool buyable = met == ">>";
        // Here ">" means a condition is met: the first code is the price against the coins, the
        // second the score or owned-stage need, so "<>" is 399 coins against 400 and "><" a score
        // of 39 against 40; money equal to the price is enough.
        Assert.Equal(met, Dir<TweenColor>(map.MapPriceText.gameObject) + Dir<TweenColor>(map.MapNeedText1.gameObject));
        Assert.Equal(met[1] == '<', map.NeedLock.activeSelf);
        Assert.Equal(buyable, map.purchaseYes.activeSelf);
        Assert.Equal(!buyable, map.purchaseNo.activeSelf);
        // Purchase is clicked in every case, so the refused ones show that nothing changes.
        host.Run("click SelectMap Purchase");
        Assert.Equal(buyable ? 1 : 0, Game.Int("Map" + stage));
        // Each buyable case holds exactly the price, so a purchase leaves 0 coins; otherwise the
        // balance stays and the selection stays on stage 0.
        Assert.Equal(buyable ? 0 : money, Game.Int("MONEY"));
        Assert.Equal(buyable ? stage : 0, Game.Int("selectedMap"));
    }

    [Fact]
    public void StartPanelShowsDepthRankAndCharacter()
    {
        Lobby("TOT_SCORE=250 selectedPlayer=3");
        GoWin win = Game.Get<GoWin>("GoWin");
        GoWinBK bk = Game.Get<GoWinBK>("GoWinBK");
        // selectedPlayer=3 is the character named "Busking"; the start panel, its capture copy and
        // the background panel must all show the same three texts.
        string[] expected = { "250 m", "<Master Scuba Diver>", "Busking" };
        Assert.Equal(expected, new[] { win.topPlayScoreText.text, win.AchieveText.text, win.selectCharText.text });
        Assert.Equal(expected, new[] { win.topPlayScoreTextCapture.text, win.AchieveTextCapture.text, win.selectCharTextCapture.text });
        Assert.Equal(expected, new[] { bk.topPlayScoreText.text, bk.AchieveText.text, bk.selectCharText.text });
        // The chosen model stands at the middle marker and scales in; Player2 sits at the left
        // marker and Player5 at the second marker to the right.
        Transform chosen = Game.Find("Player3(Clone)").transform;
        Assert.Equal(bk.markerMiddle.position, chosen.position);
        Assert.Equal(">", Dir(chosen.GetComponent<TweenScale>()));
        Assert.Equal(bk.markerLeft.position, Game.Find("Player2(Clone)").transform.position);
        Assert.Equal(bk.markerRight2.position, Game.Find("Player5(Clone)").transform.position);
    }

    [Theory]
    [InlineData(59, "<Junior Skin Diver>")]
    [InlineData(60, "<Scuba Diver>")]
    [InlineData(120, "<Advanced Scuba Diver>")]
    [InlineData(300, "<Specialty Diver>")]
    [InlineData(400, "<Technical Diver>")]
    [InlineData(500, "<Human Seal>")]
    [InlineData(699, "<Child of Ocean>")]
    [InlineData(700, "<God of Ocean>")]
    public void RankTitleFollowsTheDepthBands(int depth, string title)
    {
        // Each listed depth is a band edge or just below one: 59 still gets the lowest title, 60
        // the next, and 699 and 700 sit either side of the top band; both panels agree.
        Lobby("TOT_SCORE=" + depth);
        Assert.Equal(title, Game.Get<GoWin>("GoWin").AchieveText.text);
        Assert.Equal(title, Game.Get<GoWinBK>("GoWinBK").AchieveText.text);
    }

    [Fact]
    public void ItemShopSellsPacksSwitchesTabsAndTintsPrices()
    {
        // With 120 coins the 50 and 100 packs are covered and the 200 pack is not; in the shop ">"
        // marks a price the coins cannot cover, the reverse of the stage test's ">" for a met
        // condition.
        Host host = Lobby("MONEY=120 SHIELD=2");
        ItemShopWinTapCtrl tabs = Game.Get<ItemShopWinTapCtrl>("ItemShopWinTapCtrl");
        Assert.Equal("<<>", Dir<TweenColor>(tabs._Price_Shield5) + Dir<TweenColor>(tabs._Price_Shield12) + Dir<TweenColor>(tabs._Price_Shield30));
        host.Run("click ItemShop AddItemShield5");
        // The 5-pack costs 50, so shields go from 2 to 7 and coins from 120 to 70, and the coin
        // and stock labels follow.
        Assert.Equal(new[] { 7, 70 }, new[] { Game.Int("SHIELD"), Game.Int("MONEY") });
        Assert.Equal("70", Game.Text("CurCoin"));
        Assert.Equal("7", Game.Text("curShieldText"));
        host.Run("click ItemShopWinTapCtrl SightUpTap");
        Assert.True(tabs._SightUpTap.activeSelf);
        Assert.False(tabs._ShieldTap.activeSelf);
        Assert.Equal("<>>", Dir<TweenColor>(tabs._Price_Sight5) + Dir<TweenColor>(tabs._Price_Sight12) + Dir<TweenColor>(tabs._Price_Sight30));
        // At 70 coins the 100-coin pack is refused: no sight stock is added, the need-more-coins
        // notice shows and the coin shop scales in.
        host.Run("click ItemShop AddItemSightUp12");
        Assert.Equal(0, Game.Int("SIGHT"));
        Assert.True(Game.Get<ItemShop>("ItemShop")._needMoreCoin.activeSelf);
        Assert.Equal(">", Dir<TweenScale>(Game.Get<SelectWinButtonCtrl>("SelectWinBtnCtrl")._CoinShopWin));
    }

    /// <summary>Stock may reach 1000 but not pass it; packs cost 50, 100 and 200 coins.</summary>
    [Theory]
    [InlineData("ItemShop", "AddItemDoubleCoin5", "COIN", "MONEY=50 COIN=995", 1000, 0, "")]
    [InlineData("ItemShop", "AddItemChargeUp30", "CHARGE", "MONEY=500 CHARGE=971", 971, 500, "cap")]
    [InlineData("ItemShop", "AddItemShield12", "SHIELD", "MONEY=99", 0, 99, "coins")]
    [InlineData("ItemShopMain", "AddItemShield30", "SHIELD", "MONEY=200 SHIELD=970", 1000, 0, "")]
    [InlineData("ItemShopMain", "AddItemSightUp12", "SIGHT", "MONEY=500 SIGHT=989", 989, 500, "cap")]
    [InlineData("ItemShopMain", "AddItemDoubleCoin5", "COIN", "MONEY=49", 0, 49, "coins")]
    public void PackIsRefusedOverTheStockCapOrWithTooFewCoins(string shop, string pack, string key, string prefs, int stock, int money, string refused)
    {
        // Stock may reach exactly 1000 (995 + 5, 970 + 30), but a pack that would pass it (971 +
        // 30, 989 + 12, both 1001) is refused even with coins to spare.
        Host host = Lobby(prefs);
        host.Run("click " + shop + " " + pack);
        Assert.Equal(new[] { stock, money }, new[] { Game.Int(key), Game.Int("MONEY") });
        // The GetFx effect appears only after a purchase that goes through.
        Assert.Equal(refused == "", GameObject.Find("GetFx(Clone)") != null);
        Assert.Equal(refused == "cap" ? ">" : "<", Dir<TweenAlpha>(Part(shop, "_maxCautionWin")));
        GameObject needMore = Part(shop, "_needMoreCoin");
        // ItemShop shows its need-more-coins notice by activating it, while ItemShopMain fades it
        // in.
        Assert.Equal(refused == "coins", shop == "ItemShop" ? needMore.activeSelf : Dir<TweenAlpha>(needMore) == ">");
    }

    [Theory]
    [InlineData(49, "DoubleCoinTap", "Coin", ">>>")]
    [InlineData(99, "ChargeTap", "Charge", "<>>")]
    [InlineData(199, "DoubleCoinTap", "Coin", "<<>")]
    [InlineData(200, "SightUpTap", "Sight", "<<<")]
    public void PriceTintsMarkThePacksTheCoinsCannotCover(int money, string tab, string item, string tints)
    {
        // A price is untinted once the coins reach it: 99 covers only the 50-coin 5 pack, 199 also
        // the 100-coin 12 pack, and 200 the 200-coin 30 pack as well.
        Host host = Lobby("MONEY=" + money);
        host.Run("click ItemShopWinTapCtrl " + tab);
        Assert.Equal(tints, string.Concat(new[] { "5", "12", "30" }.Select(n => Dir<TweenColor>(Part("ItemShopWinTapCtrl", "_Price_" + item + n)))));
    }

    [Fact]
    public void ItemTogglesSaveTheChoiceAndOneExplanationShows()
    {
        Host host = Lobby("SHIELD=3");
        GameObject use = Part("ItemSelectWin", "useShieldButton"), none = Part("ItemSelectWin", "noneUseShieldButton");
        // USESHIELD is 1 when the shield is switched on and 2 when it is switched off, and the two
        // buttons swap with it.
        host.Run("click ItemSelectWin UseItemShield");
        Assert.Equal(1, Game.Int("USESHIELD"));
        Assert.True(use.activeSelf && !none.activeSelf);
        host.Run("click ItemSelectWin NoneUseItemShield");
        Assert.Equal(2, Game.Int("USESHIELD"));
        Assert.True(!use.activeSelf && none.activeSelf);
        host.Run("click SelectItemAnimCtrl UseitemLabelShield");
        // Opening a second explanation hides the first, so only the charge one shows, with its
        // Animation playing.
        host.Run("click SelectItemAnimCtrl UseitemLabelCharge");
        SelectItemAnimCtrl explain = Game.Get<SelectItemAnimCtrl>("SelectItemAnimCtrl");
        Assert.False(explain.ItemExplainShield.activeSelf);
        Assert.True(explain.ItemExplainCharge.activeSelf);
        Assert.True(explain.ItemExplainCharge.GetComponent<Animation>().isPlaying);
    }

    [Theory]
    [InlineData("Shield", 0)]
    [InlineData("Coin", 0)]
    [InlineData("Sight", 0)]
    [InlineData("Charge", 0)]
    [InlineData("Coin", 1)]
    [InlineData("Sight", 1)]
    [InlineData("Charge", 1)]
    public void ItemWithoutStockIsSwitchedOffAndCannotBeSwitchedOn(string item, int stock)
    {
        string key = item.ToUpperInvariant();
        Host host = Lobby(key + "=" + stock + " USE" + key + "=1");
        bool empty = stock == 0;
        // With no stock the item is switched off on load despite the saved 1, and its no-item text
        // and Add button show with its count tinted; one in stock keeps the saved choice.
        Assert.Equal(empty ? 2 : 1, Game.Int("USE" + key));
        Assert.Equal(empty, Part("ItemSelectWin", "no" + item + "ItemText").activeSelf);
        Assert.Equal(empty, Part("ItemSelectWin", "Add" + item).activeSelf);
        Assert.Equal(empty ? ">" : "<", Dir<TweenColor>(Part("ItemSelectWin", "cur" + item + "Text")));
        // With no stock the click leaves the item off and the buttons unchanged.
        host.Run("click ItemSelectWin UseItem" + item);
        Assert.Equal(empty ? 2 : 1, Game.Int("USE" + key));
        Assert.Equal(!empty, Part("ItemSelectWin", "use" + item + "Button").activeSelf);
        Assert.Equal(empty, Part("ItemSelectWin", "noneUse" + item + "Button").activeSelf);
    }

    [Fact]
    public void PickingALanguageSavesItPromptsARestartAndSwapsFonts()
    {
        Host host = Lobby();
        LocalPopUpListCtrl local = Game.Get<LocalPopUpListCtrl>("LocalPopUpListCtrl");
        // Picking Japanese saves it at once, fades in the restart prompt and gives every label
        // under UI Root, hidden ones too, the Japanese font.
        host.Run("pick LanguagePopUpList 日本語");
        Assert.Equal("日本語", PlayerPrefs.GetString("LANGUAGE"));
        Assert.Equal(">", Dir<TweenAlpha>(local.RestartWindow));
        Assert.All(Game.Find("UI Root").GetComponentsInChildren<UILabel>(true), l => Assert.Same(local.JpFont, l.trueTypeFont));
        // Reloading through the Lobby loading scene lands in SelectChar with the stage name and
        // its font in Japanese.
        host.Run("load Lobby");
        host.Run("wait 0.02");
        UILabel stage = Game.Get<SelectMap>("SelectMap").selectMapText;
        Assert.Equal("ブルーオーシャン", stage.text);
        Assert.Equal("JpFont", stage.trueTypeFont.name);
    }

    [Theory]
    [InlineData("English", "")]
    [InlineData("한국어", ">")]
    public void RestartIsAskedOnlyWhenTheLanguageChanges(string pick, string restart)
    {
        Host host = Lobby();
        LocalPopUpListCtrl local = Game.Get<LocalPopUpListCtrl>("LocalPopUpListCtrl");
        // Picking the language already saved asks for no restart, while a new one fades the prompt
        // in; in both cases the stage label ends up with the Korean font.
        host.Run("pick LanguagePopUpList " + pick);
        Assert.Equal(restart, Dir<TweenAlpha>(local.RestartWindow));
        Assert.Same(local.KrFont, Game.Get<SelectMap>("SelectMap").selectMapText.trueTypeFont);
    }

    [Fact]
    public void DecorationsReactToDraggedModelsAndMapImages()
    {
        Host host = Lobby();
        // Dragging Player5 down to y -3 scales it in, and on to -6 fades in both character arrows.
        host.Run("drag Player5(Clone) 0 -3 0");
        Assert.Equal(">", Dir<TweenScale>(Game.Find("Player5(Clone)")));
        host.Run("drag Player5(Clone) 0 -6 0");
        SelectButtonChar charButtons = Game.Get<SelectButtonChar>("SelectButtonChar");
        Assert.Equal(">>", Dir<TweenAlpha>(charButtons._leftSelectButtonChar) + Dir<TweenAlpha>(charButtons._rightSelectButtonChar));
        GameObject left = Game.Get<MapSelectB_L>("MapSelectB_L")._leftSelectButtonMap;
        // Dragging the first map image to y 10 hides the left map arrow and back to 6 shows it;
        // dragging the second map image fades in both map arrows.
        host.Run("drag MapImage0 -4 6 0");
        host.Run("drag MapImage0 -4 10 0");
        Assert.False(left.activeSelf);
        host.Run("drag MapImage0 -4 6 0");
        Assert.True(left.activeSelf);
        host.Run("drag MapImage1 0 6 0");
        Assert.Equal(">>", Dir<TweenAlpha>(left) + Dir<TweenAlpha>(Game.Get<MapSelectB_R>("MapSelectB_R")._rightSelectButtonMap));
        // The head decoration sits at the DecoUICtrl marker, and the spawner places Player0's
        // clone at its first spawn point.
        Assert.Equal(Game.Get<DecoUICtrl>("DecoUICtrl").marker.position, Game.Find("DecoHead2(Clone)").transform.position);
        CharacterSpawner spawner = Game.Get<CharacterSpawner>("CharacterSpawner");
        Assert.Equal("Player0(Clone)", spawner.spawnClone[0].name);
        Assert.Equal(spawner.spawnPos[0].position, spawner.spawnClone[0].transform.position);
    }

    [Fact]
    public void WalkingMonstersKeepTheirSpeedAndDirectionAndWrapAtTheEdges()
    {
        Host host = Lobby("", 1);
        Transform[] mons = { Game.Find("MonCtrl_selectMap0").transform, Game.Find("MonCtrl_selectMap1").transform };
        float[] x = mons.Select(m => m.position.x).ToArray();
        host.Run("wait 1");
        for (int i = 0; i < mons.Length; i++)
        {
            float dx = mons[i].position.x - x[i];
            // After 1 s each monster has moved 0.95 to 2.05 units, toward the side its x scale
            // faces.
            Assert.InRange(Math.Abs(dx), 0.95f, 2.05f);
            Assert.Equal(Math.Sign(mons[i].localScale.x), Math.Sign(dx));
        }
        // At 0.95 units a second or more, a monster covers at least 8.55 units in 9 s, more than
        // the 8.2 from -4.1 to 4.1, so staying in range shows the edges bring it back.
        host.Run("wait 8");
        Assert.All(mons, m => Assert.InRange(m.position.x, -4.1f, 4.1f));
    }

    [Fact]
    public void SmallPartsSetTheFrameRatePlaySoundsAndHideThemselves()
    {
        // targetFrameRate is static and survives earlier tests, so it is cleared first to show
        // that a lobby script sets 60.
        Application.targetFrameRate = 0;
        Host host = Lobby();
        Assert.Equal(60, Application.targetFrameRate);
        host.Run("click SelectMap right");
        Assert.Equal("ButtonNS", Game.Get<AudioSource>("SoundMgr").clip.name);
        host.Run("click PlaySoundButton SoundPlay");
        Assert.True(Game.Get<AudioSource>("PlaySoundButton").isPlaying);
        // The object deactivates itself, and GameObject.Find sees only active objects, so it gives
        // null.
        host.Run("click setActive SetActiveFalse");
        Assert.Null(GameObject.Find("setActive"));
    }
}

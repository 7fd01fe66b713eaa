/*
 * Checks the SelectChar lobby's rewards by starting the scene with a prefs string, calling
 * controller methods through host clicks or changing PlayerPrefs directly, then reading saved ints
 * and on-screen text. Coin packs pay only on a completed purchase, and packs and ads both refuse
 * to go past the 100000 coin cap. Ads and the free draw start cooldown timers that read back as
 * minutes and seconds, and the score meter opens at a threshold that rises with its grade. Effects
 * counts spawned GetFx clones, so a draw can be checked for playing its effect.
 */
using System;
using System.Globalization;
using System.Linq;
using AnimationOrTween;
using UnityEngine;
using Xunit;

/// <summary>The lobby's rewards: coin shop, rewarded ads, free gacha, score-meter present.</summary>
public class RewardTests
{
    /// <summary>
    /// Callers compare the count before and after an action to see that exactly one new effect
    /// appeared.
    /// </summary>
    static int Effects() { return Engine.Roots().Count(o => o.name == "GetFx(Clone)"); }

    [Fact]
    public void CoinShopAddsOnlyAPaidPack()
    {
        Host host = Game.Start("SelectChar", "MONEY=500");
        // Clicking a pack only starts a purchase; without a success callback the money stays at
        // 500.
        Assert.Contains("unpaid", host.Run("click CoinShopCtrl AddMoney1000"));
        Assert.Equal(500, Game.Int("MONEY"));

        host.Run("click CoinShopCtrl AddMoney3500");
        // Only the completed purchase adds the pack: 500 + 3500 = 4000, and the coin label
        // follows.
        Prime31.GoogleIABManager.TestPurchaseSucceeded("3500coin");
        Assert.Equal(4000, Game.Int("MONEY"));
        Assert.Equal("4000", Game.Text("CurCoin"));
    }

    [Fact]
    public void CoinPacksAndAdsStopAtTheCoinCap()
    {
        Host host = Game.Start("SelectChar", "MONEY=99001");
        TweenAlpha caution = Game.Get<CoinShop>("CoinShopCtrl")._maxCautionWin.GetComponent<TweenAlpha>();
        // 99001 + 1000 would pass 100000, so no purchase starts and the cap caution tween plays
        // forward; at 99000 the pack would land exactly on the cap and is allowed.
        Assert.DoesNotContain("GoogleIAB", host.Run("click CoinShopCtrl AddMoney1000"));
        Assert.Equal(Direction.Forward, caution.direction);
        PlayerPrefs.SetInt("MONEY", 99000);
        Assert.Contains("unpaid", host.Run("click CoinShopCtrl AddMoney1000"));

        PlayerPrefs.SetInt("MONEY", 99951);
        // An ad pays 50: 99951 + 50 = 100001 is over the cap and is refused, while 99950 lands on
        // 100000 exactly.
        host.Run("click ADSCtrl AddAdsCoin");
        Assert.Equal(99951, Game.Int("MONEY"));
        Assert.Equal(Direction.Forward, Game.Get<ADSCtrl>("ADSCtrl")._maxCautionWin.GetComponent<TweenAlpha>().direction);
        PlayerPrefs.SetInt("MONEY", 99950);
        host.Run("click ADSCtrl AddAdsCoin");
        Assert.Equal(100000, Game.Int("MONEY"));
    }

    [Fact]
    public void RewardedAdPaysAndStartsTheCooldown()
    {
        Host host = Game.Start("SelectChar", "MONEY=100");
        ADSCtrl ads = Game.Get<ADSCtrl>("ADSCtrl");
        Assert.True(ads.Gacha_On.activeSelf);
        Assert.Contains("Advertisement.Show", host.Run("click ADSCtrl OnBtnUnityAds"));

        host.Run("click ADSCtrl AddAdsCoin");
        // The reward is paid through the 1 s wait: 100 becomes 150, the ad button hides, and the
        // cooldown starts just under five minutes.
        host.Run("click ADSCtrl ADSGet");
        host.Run("wait 1");
        Assert.Equal(150, Game.Int("MONEY"));
        Assert.Equal("150", Game.Text("CurCoin"));
        Assert.False(ads.Gacha_On.activeSelf);
        Assert.StartsWith("04:5", ads.MinuteText.text);
    }

    [Fact]
    public void FirstLaunchOnADayFirstDeviceOffersTheAdAndTheDraw()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // The current culture is swapped to test date handling under another format and is
        // restored in finally so later tests are unaffected.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Game.Start("SelectChar");
            ADSCtrl ads = Game.Get<ADSCtrl>("ADSCtrl");
            GachaCtrl gacha = Game.Get<GachaCtrl>("GachaCtrl");
            Assert.Equal((true, false), (ads.GachaCheck.activeSelf, ads.Timer.activeSelf));
            Assert.Equal((true, false), (gacha.GachaCheck.activeSelf, gacha.Timer.activeSelf));
        }
        finally { CultureInfo.CurrentCulture = culture; }
    }

    [Fact]
    public void AdCooldownShowsTheMinutesAndSecondsLeft()
    {
        Host host = Game.Start("SelectChar");
        // The round-trip "o" format keeps sub-seconds: 300 - 90.5 = 209.5 s left, shown truncated
        // as 03:29.
        PlayerPrefs.SetString("ADSSTARTTIME", DateTime.Now.AddSeconds(-90.5).ToString("o"));
        host.Run("wait 0.1");
        Assert.Equal("03:29", Game.Get<ADSCtrl>("ADSCtrl").MinuteText.text);
        // A start time five minutes back, in the culture's default format, ends the cooldown and
        // turns the ad button back on.
        PlayerPrefs.SetString("ADSSTARTTIME", DateTime.Now.AddMinutes(-5).ToString());
        host.Run("wait 0.1");
        Assert.True(Game.Get<ADSCtrl>("ADSCtrl").Gacha_On.activeSelf);
    }

    [Fact]
    public void FreeGachaGivesFiveOfOneItemThenWaits()
    {
        Host host = Game.Start("SelectChar", "LANGUAGE=English", seed: 3);
        GachaCtrl gacha = Game.Get<GachaCtrl>("GachaCtrl");
        GachaGo go = Game.Get<GachaGo>("GachaCtrl");
        Assert.True(gacha.GachaCheck.activeSelf);

        host.Run("click GachaCtrl GachaOnStart");
        host.Run("click GachaCtrl GachaGet");
        int[] stock = { Game.Int("SHIELD"), Game.Int("COIN"), Game.Int("SIGHT"), Game.Int("CHARGE") };
        // One draw gives five of a single item, so the four stocks add up to 5 and the label names
        // the item holding all five.
        Assert.Equal(5, stock.Sum());
        string[] names = { "Shield", "Double Coin", "goggles", "Charger" };
        Assert.Equal(names[Array.IndexOf(stock, 5)], go.ContentsLabel.text);
        Assert.Equal("5", go.ContentsCount.text);
        Assert.True(gacha.Timer.activeSelf);
        // The free draw's cooldown starts just under thirty minutes.
        Assert.StartsWith("29:5", gacha.MinuteText.text);

        int before = Effects();
        host.Run("click GachaCtrl GachaGetEnd");
        host.Run("wait 0.6");
        Assert.Equal(before + 1, Effects());
    }

    [Fact]
    public void GachaCapsItemsAt1000AndShowsMaxAbove()
    {
        Host host = Game.Start("SelectChar", "SHIELD=998 COIN=998 SIGHT=998 CHARGE=998");
        host.Run("click GachaCtrl GachaOnStart");
        // A draw never takes a stock past 1000: from 998, the drawn item stops at 1000 instead of
        // 1003.
        Assert.Equal(998 * 3 + 1000, Game.Int("SHIELD") + Game.Int("COIN") + Game.Int("SIGHT") + Game.Int("CHARGE"));

        // With any stock above 1000 the draw is closed: the timer text reads MAX and both
        // indicators are hidden.
        PlayerPrefs.SetInt("SHIELD", 1001);
        host.Run("wait 0.1");
        GachaCtrl gacha = Game.Get<GachaCtrl>("GachaCtrl");
        Assert.Equal("MAX", gacha.MinuteText.text);
        Assert.False(gacha.GachaCheck.activeSelf);
        Assert.False(gacha.Timer.activeSelf);
    }

    [Fact]
    public void FullMeterGivesACharacterAndRaisesTheGrade()
    {
        // An unset grade opens the meter at a score of 80.
        Host host = Game.Start("SelectChar", "TotalScore=80", seed: 1);
        GachaCharCtrl present = Game.Get<GachaCharCtrl>("GachaCtrl");
        Assert.True(present.GachaChar_On.activeSelf);

        host.Run("click GachaCtrl TotalScoreCheck");
        Assert.Equal(1, Game.Int("BUYCHARCOUNT"));
        // The present is one of the characters Player1 to Player4; the grade rises by one and the
        // meter score is reset to 0.
        Assert.Equal(1, Enumerable.Range(1, 4).Sum(n => Game.Int("Player" + n)));
        Assert.Equal(1, Game.Int("TotalScoreGrade"));
        Assert.Equal(0, Game.Int("TotalScore"));
        Assert.False(present.GachaChar_On.activeSelf);
    }

    [Theory]
    [InlineData(1, 119, 120)]
    [InlineData(2, 239, 240)]
    [InlineData(3, 359, 360)]
    public void MeterOpensAtEachGradesThreshold(int grade, int below, int at)
    {
        // The threshold is 120 per grade, for example 240 at grade 2; one below it the meter stays
        // closed and TotalScoreCheck leaves the score untouched.
        Host host = Game.Start("SelectChar", "TotalScoreGrade=" + grade + " TotalScore=" + below);
        GachaCharCtrl present = Game.Get<GachaCharCtrl>("GachaCtrl");
        Assert.False(present.GachaChar_On.activeSelf);
        host.Run("click GachaCtrl TotalScoreCheck");
        Assert.Equal(below, Game.Int("TotalScore"));

        PlayerPrefs.SetInt("TotalScore", at);
        // GachaCharGradeCheck re-reads the score written above, opens the meter and fills the
        // slider to 1.
        host.Run("click GachaCtrl GachaCharGradeCheck");
        Assert.True(present.GachaChar_On.activeSelf);
        Assert.Equal(1f, present.totalScoreGagebar.GetComponent<UISlider>().value);
    }

    [Fact]
    public void MeterDrawAboveTheCharactersPaysCoinsWithTheirEffect()
    {
        // With seed 0 the draw lands past the characters and pays 100 coins instead: 10 becomes
        // 110, the label reads Coin, and the grade still advances to 2.
        Host host = Game.Start("SelectChar", "LANGUAGE=English TotalScoreGrade=1 TotalScore=120 MONEY=10", seed: 0);
        host.Run("click GachaCtrl TotalScoreCheck");
        Assert.Equal(110, Game.Int("MONEY"));
        Assert.Equal("Coin", Game.Get<GachaGo>("GachaCtrl").ContentsLabel.text);
        Assert.Equal(2, Game.Int("TotalScoreGrade"));

        int before = Effects();
        host.Run("click GachaCtrl GachaGetEnd");
        host.Run("wait 0.6");
        Assert.Equal(before + 1, Effects());
    }
}

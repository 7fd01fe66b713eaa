/*
 * Checks that the capture view repeats the start panel's depth, rank and character and shows only
 * the chosen stage's background, that its two save buttons each write a PNG into the album folder
 * and name it in the capture controller's log, and that an album that cannot be created changes
 * the log but names no PNG in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BigGustave;
using Xunit;

/// <summary>The capture view and saving it through the screenshot plugin.</summary>
public class CaptureTests
{
    static string Log() { return (string)typeof(CaptureAndSaveCtrl).GetField("log", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Game.Get<CaptureAndSaveCtrl>("CaptureAndSaveCtrl")); }

    [Fact]
    public void CaptureShowsTheProgressAndSavesPngs()
    {
        Host host = Game.Start("SelectChar", "LANGUAGE=English TOT_SCORE=250 selectedPlayer=2 selectedMap=3 Map3=1");
        string album = Environment.GetEnvironmentVariable("ALBUM_DIR");
        // Emptying the album first makes the count of two cover only the files from this run.
        if (Directory.Exists(album)) Directory.Delete(album, true);

        GoWin start = Game.Get<GoWin>("GoWin");
        host.Run("click SelectWinBtnCtrl CaptureButton");
        Assert.Equal("250 m", start.topPlayScoreTextCapture.text);
        Assert.Equal("<Master Scuba Diver>", start.AchieveTextCapture.text);
        Assert.Equal("Ancle", start.selectCharTextCapture.text);
        Assert.All(new[] { start.topPlayScoreTextCapture, start.AchieveTextCapture, start.selectCharTextCapture }, l => Assert.True(l.gameObject.activeInHierarchy));
        Assert.Equal("Cookie Land", Game.Get<GoWinMap>("GoWinMap").selectMapText.text);
        Assert.Equal(new[] { false, false, false, true, false, false }, Game.Get<CaptureBgCtrl>("CaptureCtrl").CaptureBg.Select(b => b.activeSelf));

        host.Run("click CaptureAndSaveCtrl SaveFullScreen");
        host.Run("click CaptureAndSaveCtrl ClickThisTexturetoSave");
        string[] files = Directory.GetFiles(album, "*.png");
        Assert.Equal(2, files.Length);
        // The full-screen save is 360 wide, the screen width, and the other is 4 wide; sorting by
        // width makes the order of the files irrelevant.
        Assert.Equal(new[] { 360, 4 }, files.Select(f => Png.Open(File.ReadAllBytes(f)).Width).OrderByDescending(w => w));
        Assert.All(files, f => Assert.Contains(f, Log()));

        Assert.Contains("android.net.Uri", host.Run("click CptureScreenShotBK CaptureScreenShot"));
    }

    [Fact]
    public void AnAlbumThatCantBeWrittenReachesTheLog()
    {
        Host host = Game.Start("SelectChar");
        string album = Environment.GetEnvironmentVariable("ALBUM_DIR");
        string blocker = Path.Combine(Game.Folder, "blocker");
        // A plain file named blocker makes any folder path beneath it impossible to create.
        File.WriteAllText(blocker, "");
        Environment.SetEnvironmentVariable("ALBUM_DIR", Path.Combine(blocker, "album"));
        // The album variable is process-wide, so it is put back even when the click throws.
        try { host.Run("click CaptureAndSaveCtrl SaveFullScreen"); }
        finally { Environment.SetEnvironmentVariable("ALBUM_DIR", album); }
        Assert.NotEqual("Log", Log());
        Assert.DoesNotContain(".png", Log());
    }
}

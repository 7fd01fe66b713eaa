using Xunit;

public class SmokeTests
{
    [Fact]
    public void HostStarts()
    {
        Host host = Game.Start("Lobby");
        Assert.Contains("UI Root", host.Run("show"));
    }
}

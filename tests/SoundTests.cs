// S1 (JOBS.md): SoundMenager plays and stops the source each SoundGame value maps to, run through
// the menu scene's SoundMenager as play's action lines run it.
using Xunit;

public class SoundTests : SceneTest
{
    /// <summary>
    /// Each row gives a SoundGame value name, the source it should play, and whether stopping it
    /// must leave a stop line; for example, "Plane" must play and then stop "v_planes".
    /// </summary>
    [Theory]
    [InlineData("Button", "buttonclick", false)]
    [InlineData("Upgrade", "tankupgrade", false)]
    [InlineData("GetIntoPos", "getPos", true)]
    [InlineData("Plane", "v_planes", true)]
    [InlineData("VPannel", "v_pannels", true)]
    [InlineData("coin", "coin", true)]
    [InlineData("Fail", "fail", true)]
    [InlineData("Attack", "missileattack", true)]
    [InlineData("TargetHit", "targethit", true)]
    [InlineData("Enemyfire", "enemytankfire", true)]
    [InlineData("OrderRecieved", "orderrecieved", true)]
    [InlineData("InforcementArived", "inforcementarrived", true)]
    [InlineData("GoGoGo", "gogogo", true)]
    [InlineData("VisualOnTarget", "visualontarget", true)]
    [InlineData("DemoAircraft", "demoaircraft", true)]
    public void S1_PlaySoundPlaysTheMappedSourceAndStopSoundStopsIt(string sound, string source, bool stops)
    {
        Start("Main");
        // Clearing drops whatever loading the scene traced, so the exact comparison below sees
        // only what PlaySound wrote.
        StandIn.Trace.Clear();
        Act("SoundMenager.PlaySound " + sound);
        // The trace must hold exactly this one line.
        Assert.Equal(new[] { "sound played: " + source }, StandIn.Trace.Lines);
        Act("SoundMenager.StopSound " + sound);
        // For the Button and Upgrade rows `stops` is false, so for them the test requires that no
        // stop line appears.
        Assert.Equal(stops, Saw("sound stopped: " + source));
    }
}

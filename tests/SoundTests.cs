// S1 (JOBS.md): SoundMenager plays and stops the source each SoundGame value maps to, run through
// the menu scene's SoundMenager as play's action lines run it.
using Xunit;

public class SoundTests : SceneTest
{
    [Theory]
    [InlineData("Button", "ButtonClick", false)]
    [InlineData("Upgrade", "TankUpgrade", false)]
    [InlineData("GetIntoPos", "GetIntoPosition", true)]
    [InlineData("Plane", "VictoryPlanes", true)]
    [InlineData("VPannel", "VictoryPanels", true)]
    [InlineData("coin", "Coin", true)]
    [InlineData("Fail", "Fail", true)]
    [InlineData("Attack", "MissileAttack", true)]
    [InlineData("TargetHit", "TargetHit", true)]
    [InlineData("Enemyfire", "EnemyTankFire", true)]
    [InlineData("OrderRecieved", "OrderReceived", true)]
    [InlineData("InforcementArived", "ReinforcementArrived", true)]
    [InlineData("GoGoGo", "GoGoGo", true)]
    [InlineData("VisualOnTarget", "VisualOnTarget", true)]
    [InlineData("DemoAircraft", "VisualOnTarget", true)]
    public void S1_PlaySoundPlaysTheMappedSourceAndStopSoundStopsIt(string sound, string source, bool stops)
    {
        Start("Main");
        StandIn.Trace.Clear();
        Act("SoundMenager.PlaySound " + sound);
        Assert.Equal(new[] { "sound played: " + source }, StandIn.Trace.Lines);
        Act("SoundMenager.StopSound " + sound);
        Assert.Equal(stops, Saw("sound stopped: " + source));
    }
}

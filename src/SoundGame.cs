/// <summary>
/// The sounds that SoundMenager.PlaySound and StopSound switch on, one for each case they map.
/// </summary>
public enum SoundGame
{
    Button,
    Upgrade,
    GetIntoPos,
    Plane,
    VPannel,
    coin,
    Fail,
    Attack,
    TargetHit,
    Enemyfire,
    OrderRecieved,
    InforcementArived,
    GoGoGo,
    VisualOnTarget,
    DemoAircraft
}

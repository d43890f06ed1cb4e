/// <summary>
/// Global event names; each value equals its constant's name, so code may pass either.
/// </summary>
public class EventName
{
    public const string GETPLAYERDATA = "GETPLAYERDATA";
    public const string PLAYERDATACHANGE = "PLAYERDATACHANGE";
    public const string SENDPOP = "SENDPOP";
    public const string SENDGUIDEAWARD = "SENDGUIDEAWARD";
    public const string GUIDSKILL = "GUIDSKILL";
    public const string RELEASSKILL = "RELEASSKILL";
    public const string PLAYER_DOWN_ACTION = "PLAYER_DOWN_ACTION";
}

/// <summary>
/// Deed kinds whose totals UDActMgr saves, such as Activity_HeadShoot.
/// </summary>
public enum EN_CDTYPE
{
    KillEnemy,
    HeadShoot,
    Grenade,
    CureBag,
}

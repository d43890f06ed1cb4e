// The player's lifetime totals.
public class GameData
{
    public int m_KillNum;
    public int m_HeadShootNum;
}

// The level table: each level's three missions and its rewards.
public class level : ConfigTable
{
    private static level m_instance;

    public static level Instance()
    {
        if (m_instance == null)
        {
            m_instance = new level();
        }
        return m_instance;
    }

    private level() : base("config/level")
    {
    }
}

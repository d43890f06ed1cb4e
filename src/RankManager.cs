using System.Collections.Generic;

// The reward table: up to three awards for each award id.
public class RankManager
{
    public static readonly RankManager Instance = new RankManager();
    private ConfigTable m_reward = new ConfigTable("config/reward");

    public GameDefine.ObjectInfo[] GetReward(int awardID)
    {
        List<GameDefine.ObjectInfo> awards = new List<GameDefine.ObjectInfo>();
        for (int i = 1; i <= 3; i++)
        {
            GameDefine.ObjectInfo info = new GameDefine.ObjectInfo();
            info.id = m_reward.getIntById(awardID.ToString(), "obj_" + i + "_id");
            info.count = m_reward.getIntById(awardID.ToString(), "obj_" + i + "_count");
            // An object id of 0 is no award.
            if (info.id != 0)
            {
                awards.Add(info);
            }
        }
        return awards.ToArray();
    }
}

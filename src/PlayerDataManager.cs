/*
 * Creates the single player data holder on first use; its constructor loads the lifetime kill and
 * headshot totals from PlayerPrefs and answers GETPLAYERDATA with its PlayerData.
 */
using UnityEngine;

public class PlayerDataManager
{
    private static PlayerDataManager m_instance;
    public GameData P_gameData = new GameData();
    private PlayerData m_playerData = new PlayerData();

    public static PlayerDataManager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new PlayerDataManager();
        }
        return m_instance;
    }

    private PlayerDataManager()
    {
        // Keys not yet saved read as 0, so a first run starts both totals at zero.
        P_gameData.m_KillNum = PlayerPrefs.GetInt("KillNum");
        P_gameData.m_HeadShootNum = PlayerPrefs.GetInt("HeadShootNum");
        vp_GlobalEventReturn<PlayerData>.Register(EventName.GETPLAYERDATA, GetPlayerData);
    }

    PlayerData GetPlayerData()
    {
        return m_playerData;
    }
}

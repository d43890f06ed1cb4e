/// <summary>
/// Holds per-session gameplay counters in static fields, so every caller shares one set of values
/// until ResetData zeroes them. Kill and headshot additions also add to the player's saved totals,
/// save the game data and daily data, and report to UDActMgr; grenade and healing additions report
/// to UDActMgr only, while crate and RPG additions stay in memory. MissionInfo reads these values
/// through the getters to decide whether level objectives are met.
/// </summary>
public class GameStatistics
{
    private static int m_killEnemyCount;    //消灭敌人数量
    private static int m_maxCommboCount;    //最大连击次数

    private static int m_hitHeadCount;      //爆头数量
    private static int m_grenadeHitHeadCount; // 爆头手雷数量
    private static int m_snipeHitHeadCount; // 爆头狙击手数量
    private static int m_addHPHitHeadCount; // 爆头增加血量的士兵数量
    private static int m_rpgHitHeadCount; // 爆头火箭筒数量
    private static int m_machineGunHitHeadCount;    // 爆头机枪手数量


    private static int m_crateCount;       //爆破木箱数量
    private static int m_hpPercent;        //玩家通关后血量百分比       
    private static int m_costTime;         //玩家关卡用时

    private static int m_grenadeCount;     //手雷使用次数
    private static int m_hpItemCount;      //治疗箱使用次数
    private static int m_rpgCount;         //火箭炮使用次数
    private static bool m_only_weapon = false;//只使用一种武器

    //消灭敌人数量
    public static void addKillEnemyCount(int enemyCount)
    {
        // The check runs before the add, so with one kill per call the GUIDE_START event first
        // fires on the twelfth call, when the count is 11, and again on every call after that.
        if(m_killEnemyCount > 10)
        {
            vp_GlobalEvent<int>.Send("GUIDE_START", 15);
        }

        m_killEnemyCount += enemyCount;
        PlayerDataManager.GetInstance().P_gameData.m_KillNum += enemyCount;
        SaveManager.Instance.SaveGameData(PlayerDataManager.GetInstance().P_gameData);
        SaveManager.Instance.addDailyDataByType(GameDefine.DailyDataType.e_killNum, enemyCount);

        UDActMgr.Instance.StatisticsData(EN_CDTYPE.KillEnemy, enemyCount);
    }
    public static int GetKillEnemyCount()
    {
        return m_killEnemyCount;
    }
    public static void setOnlyUseWeapon(bool isOnly)
    {
        m_only_weapon = isOnly;
    }
    public static bool getIsOnlyWeapon()
    {
        return m_only_weapon;
    }
    private static bool m_killAllEnemy = false;
    public static void  SetKillAllEnemy()
    {
        m_killAllEnemy = true;
    }
    public static bool GetKillAllEnemy()
    {
        return m_killAllEnemy;
    }

    //最大连击次数
    public static void setMaxCommboCount(int commboCount)
    {
        // Only a strictly higher combo replaces the session maximum and is saved; an equal or
        // lower value is ignored.
        if(commboCount > m_maxCommboCount)
        {
            m_maxCommboCount = commboCount;
            //保存连击最高纪录
            SaveManager.saveCommboNum(m_maxCommboCount);
        }
    }
    public static int GettMaxCommboCount()
    {
        return m_maxCommboCount;
    }

    //爆破木箱数量
    public static void addCrateCount(int crateCount)
    {
        m_crateCount += crateCount;
    }
    public static int GetCrateCount()
    {
        return m_crateCount;
    }

    //爆头数量
    public static void addHitHeadCount(int hitEnemyCount, int enemyType)
    {
        m_hitHeadCount += hitEnemyCount;
        // Every call adds to the total; enemy types 2, 3, 4, 5 and 6 each also feed one per-type
        // counter, and any other type counts toward the total only.
        if (enemyType == 2)
        {
            m_addHPHitHeadCount += hitEnemyCount;
        }
        else if (enemyType == 3)
        {
            m_snipeHitHeadCount += hitEnemyCount;
        }
        else if (enemyType == 4)
        {
            m_grenadeHitHeadCount += hitEnemyCount;
        }
        else if (enemyType == 6)
        {
            m_rpgHitHeadCount += hitEnemyCount;
        }
        else if (enemyType == 5)
        {
            m_machineGunHitHeadCount += hitEnemyCount;
        }

        // Unlike the session counters, which ResetData zeroes, this total is written into the
        // saved game data and keeps growing.
        PlayerDataManager.GetInstance().P_gameData.m_HeadShootNum += hitEnemyCount;
        SaveManager.Instance.SaveGameData(PlayerDataManager.GetInstance().P_gameData);
        SaveManager.Instance.addDailyDataByType(GameDefine.DailyDataType.e_headShoot, hitEnemyCount);

        UDActMgr.Instance.StatisticsData(EN_CDTYPE.HeadShoot, hitEnemyCount);
    }

    public static int GetHitHeadCount()
    {
        // With no argument the total headshot count is returned, since mission type 3 selects it.
        return GetHitHeadCount(3);
    }

    public static int GetHitHeadCount(int missionType)
    {
        // Mission types are numbered apart from enemy types: mission 5 reads the counter fed by
        // enemy type 4, 6 by 3, 13 by 2, 14 by 6 and 16 by 5, while 3 returns the total and any
        // other value returns 0.
        if (missionType == 3)
        {
            return m_hitHeadCount;
        }
        if (missionType == 5)  // 爆头手雷兵，爆头数量
        {
            return m_grenadeHitHeadCount;
        }
        if (missionType == 6) // 爆头狙击兵，爆头数量
        {
            return m_snipeHitHeadCount;
        }

        if (missionType == 13) // 爆头奶瓶，爆头数量
        {
            return m_addHPHitHeadCount;
        }

        if (missionType == 14) // 爆头火箭筒，爆头数量
        {
            return m_rpgHitHeadCount;
        }

        if (missionType == 16) // 爆头机枪手，爆头数量
        {
            return m_machineGunHitHeadCount;
        }

        return 0;
    }

    //玩家通关后血量百分比
    public static void setHpPercent(int hpPercent)
    {
        m_hpPercent = hpPercent;
    }
    public static int GetHpPercent()
    {
        return m_hpPercent;
    }

    //玩家关卡时间（游戏完成后）
    public static void setCostTime(int time)
    {
        // A cost time of 0, the value after ResetData, is treated by MissionInfo's time objective
        // as not yet recorded.
        m_costTime = time;
    }
    public static int GetCostTime()
    {
        return m_costTime;
    }

    //手雷使用次数
    public static void addGreanadeCount(int grenadeCount)
    {
        m_grenadeCount += grenadeCount;

        UDActMgr.Instance.StatisticsData(EN_CDTYPE.Grenade, grenadeCount);
    }
    public static int GetGreanadeCount()
    {
        return m_grenadeCount;
    }

    //治疗箱使用次数
    public static void addHpItemCount(int hpItemCount)
    {
        m_hpItemCount += hpItemCount;

        UDActMgr.Instance.StatisticsData(EN_CDTYPE.CureBag, hpItemCount);
    }
    public static int GetHpItemCount()
    {
        return m_hpItemCount;
    }

    //火箭炮次数
    public static void addRPGCount(int rpgCount)
    {
        m_rpgCount += rpgCount;
    }
    public static int GetRPGCount()
    {
        return m_rpgCount;
    }

    //重置游戏内统计数据
    public static void ResetData()
    {
        // Clears only the in-memory statistics; totals already written through SaveManager are
        // left as they are.
        m_killAllEnemy = false;
        m_only_weapon = false;

        m_killEnemyCount = 0;
        m_maxCommboCount = 0;
        m_hitHeadCount = 0;
        m_grenadeHitHeadCount = 0;
        m_snipeHitHeadCount = 0;
        m_addHPHitHeadCount = 0;
        m_rpgHitHeadCount = 0;
        m_machineGunHitHeadCount = 0;
        m_crateCount = 0;
        m_hpPercent = 0;
        m_costTime = 0;
        m_grenadeCount = 0;
        m_hpItemCount = 0;
        m_rpgCount = 0;
    }
}

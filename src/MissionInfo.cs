/*
 * Turns per-level objective data from the level table into display text and decides whether each
 * objective is met by comparing GameStatistics session values with the objective's parameter.
 * Objective types are integers shared by GetMissionText and isFinishMission, and headshot types
 * are passed straight to GameStatistics.GetHitHeadCount, which uses the same numbering.
 */
using UnityEngine;

public class MissionInfo
{
    // level_, 任务1-3
    public static string GetMissionInfo(int levelNum, int missionCount)
    {
        // Objective fields are read by level id and a key built from the objective number; level
        // 4, objective 2 reads obj_2_type and obj_2_param under id "4".
        int missionType = level.Instance().getIntById(levelNum.ToString(), "obj_" + missionCount.ToString() + "_type");
        int missionParam = level.Instance().getIntById(levelNum.ToString(), "obj_" + missionCount.ToString() + "_param");

        return GetMissionText(missionType, missionParam);
    }

    // awardType , 1 - gold, 2 - exp
    public static float GetMissonAward(int levelNum, int awardType)
    {
        // Any award type other than 1 or 2 returns 0 without reading the table.
        if (awardType == 1)
        {
            return level.Instance().getFloatById(levelNum.ToString(), "reward_coin");
        }
        else if (awardType == 2)
        {
            return level.Instance().getFloatById(levelNum.ToString(), "reward_exp");
        }

        return 0.0f;
    }

    private static string GetMissionText(int missionType, float missionValue)
    {
        // The integer parameter arrives as a float, and concatenating it prints whole values
        // without a decimal point, so 5 shows as 5.
        switch (missionType)
        {
            case 1:
                return "Kill all enemies";
            case 2:
                return "Continuous kill " + missionValue + " enemies";

            case 3:
                return "Head shot " + missionValue +" enemies";
            case 4:
                return "Exploding " + missionValue +" oil drums";
            case 5:
                return "Head shot " + missionValue + " grenade soldiers";
            case 6:
                return "Head shot " + missionValue +" snipers";
            case 7:
                return "HP more than " + missionValue +"% mission completed";
            case 8:
                return "Mission completed in " + missionValue+" seconds";
            case 10:
                return "Using a grenade " + missionValue+" times";
            case 11:
                return "Use treatment " + missionValue+" times";
            case 12:
                return "Using RPG " + missionValue+" times";

            case 13:
                return "Head shot " + missionValue + " medical soldier";
            case 14:
                return "Head shot " + missionValue + " rocket soldiers";
            case 16:
                return "Head shot " + missionValue + " machine gun soldier";

            case 9:
                // Only parameters 1 to 3 have weapon text; any other value breaks out to the empty
                // string, as an unknown type does.
                if (missionValue == 1)
                {
                    return "Use only assault rifles";
                }
                else if (missionValue == 2)
                {
                    return "Use only sniper rifles";
                }
                else if (missionValue == 3)
                {
                    return "Use only machine guns";
                }
                break;
        }

        return string.Empty;
    }


    //任务完成：1消灭所有敌人 2连击n次 3爆头n次 4爆破n个油桶
    public static bool isFinishMission(int missionType, float missionValue)
    {
        // Player data is fetched on every call but is used only by the weapon objective, type 9.
        PlayerData playerData = vp_GlobalEventReturn<PlayerData>.Send(EventName.GETPLAYERDATA);

        switch (missionType)
        {
            case 1:
                // Kill-all is a flag set by SetKillAllEnemy, not a count compared with the
                // parameter.
                return GameStatistics.GetKillAllEnemy();
            case 2:
                if (GameStatistics.GettMaxCommboCount() >= missionValue)
                {
                    return true;
                }
                break;
            case 4:
                if (GameStatistics.GetCrateCount() >= missionValue)
                {
                    return true;
                }
                break;
            // 爆头
            case 3:
            // 手雷兵
            case 5:
            // 狙击兵
            case 6:
            // 奶瓶兵
            case 13:
            // 火箭筒兵
            case 14:
            // 机枪手
            case 16:
                // Each headshot type is passed through unchanged, because GetHitHeadCount selects
                // its counter by the same mission numbering.
                if (GameStatistics.GetHitHeadCount(missionType) >= missionValue)
                {
                    return true;
                }
                break;
            // 血量
            case 7:
                if (GameStatistics.GetHpPercent() >= missionValue)
                {
                    return true;
                }
                break;
            // 时间
            case 8:
                // A cost time of 0 means none was recorded and fails; with a limit of 120, a time
                // of 95 passes and 130 fails.
                if (GameStatistics.GetCostTime() != 0 && GameStatistics.GetCostTime() <= missionValue)
                {
                    return true;
                }
                break;
            // 手雷
            case 10:
                if (GameStatistics.GetGreanadeCount() >= missionValue)
                {
                    return true;
                }
                break;
            // 恢复品
            case 11:
                if (GameStatistics.GetHpItemCount() >= missionValue)
                {
                    return true;
                }
                break;
            // 火箭筒
            case 12:
                if (GameStatistics.GetRPGCount() >= missionValue)
                {
                    return true;
                }
                break;
            case 9:
                // Both must hold: the player data's weapon type equals the parameter and the
                // one-weapon flag is set; otherwise the result is false.
                if (playerData.WeaponData.wpn_type == missionValue)
                {
                   return GameStatistics.getIsOnlyWeapon();
                }
                break;
        }

        // Unknown types and unmet thresholds all return false.
        return false;
    }
}

/*
 * Calls GameStatistics' counters as a battle would and checks where each lands. The targets are
 * the in-memory getters, PlayerData's kill count, the all-time, daily and activity PlayerPrefs
 * keys, the per-mission headshot reads, and the tip that starts guide 15. Each test begins from
 * Battle.Start's empty save.
 */
using System;
using UnityEngine;
using Xunit;
using static Battle;
using static GameStatistics;

public class GameStatisticsTests
{
    [Fact]
    public void ABattlesDeedsReachTheCountersTheSaveTodayAndTheActivities()
    {
        Start();
        // Daily keys are checked under today's local date in yyyyMMdd form.
        string today = "Daily_" + DateTime.Now.ToString("yyyyMMdd") + "_";
        addKillEnemyCount(3);
        for (int enemyType = 1; enemyType <= 6; enemyType++)
            addHitHeadCount(enemyType, enemyType);
        addGreanadeCount(1);
        addHpItemCount(2);

        // Headshots total 1 + 2 + 3 + 4 + 5 + 6 = 21.
        Assert.Equal(new[] { 3, 21, 1, 2 }, new[] { GetKillEnemyCount(), GetHitHeadCount(), GetGreanadeCount(), GetHpItemCount() });
        Assert.Equal(3, PlayerDataManager.GetInstance().P_gameData.m_KillNum);
        Assert.Equal(new[] { 3, 21, 3, 21, 3, 21, 1, 2 }, Saved("KillNum", "HeadShootNum", today + "e_killNum", today + "e_headShoot",
            "Activity_KillEnemy", "Activity_HeadShoot", "Activity_Grenade", "Activity_CureBag"));
        // By mission type: 5 is enemy 4, 6 is 3, 13 is 2, 14 is 6, 16 is 5, 3 all of them; others none.
        Assert.Equal(new[] { 4, 3, 2, 6, 5, 21, 0 }, Array.ConvertAll(new[] { 5, 6, 13, 14, 16, 3, 4 }, GetHitHeadCount));
    }

    [Fact]
    public void Guide15StartsFromTheCallAfterTheKillsHavePassed10()
    {
        Start();
        addKillEnemyCount(10);
        addKillEnemyCount(1);
        // 10 then 1 makes 11 kills and no guide yet; the next kill, the 12th, brings up the tip.
        Assert.False(GuideManager.Instance().isGuide());

        addKillEnemyCount(1);
        Click(GameObject.Find("TipCanvas(Clone)"), "TipButton");
        Assert.Equal(new[] { 1 }, Saved("Guide_15"));
    }

    [Fact]
    public void ResetDataClearsEveryCounterAndFlagAndTheBestComboIsSavedOnlyWhenHigher()
    {
        Start();
        for (int i = 1; i <= 6; i++)
            addHitHeadCount(1, i);
        addKillEnemyCount(1);
        setMaxCommboCount(5);
        // 3 is below the best of 5, so 5 stays.
        setMaxCommboCount(3);
        Assert.Equal(5, GettMaxCommboCount());
        addCrateCount(1);
        setHpPercent(50);
        setCostTime(60);
        addGreanadeCount(1);
        addHpItemCount(1);
        addRPGCount(1);
        setOnlyUseWeapon(true);
        SetKillAllEnemy();

        ResetData();

        int[] counters = { GetKillEnemyCount(), GettMaxCommboCount(), GetCrateCount(), GetHpPercent(), GetCostTime(),
            GetGreanadeCount(), GetHpItemCount(), GetRPGCount() };
        Assert.Equal(new int[8], counters);
        Assert.Equal(new int[6], Array.ConvertAll(new[] { 3, 5, 6, 13, 14, 16 }, GetHitHeadCount));
        Assert.False(getIsOnlyWeapon() || GetKillAllEnemy());
        // After the reset the in-memory best starts from 0, so 4 takes it. CommboNum keeps 5
        // because only a higher value is saved.
        setMaxCommboCount(4);
        Assert.Equal(4, GettMaxCommboCount());
        Assert.Equal(5, PlayerPrefs.GetInt("CommboNum"));
    }
}

/*
 * Checks MissionInfo's text and reward table for a few levels, and checks isFinishMission one
 * mission type at a time against counters set through GameStatistics.
 */
using Xunit;
using static Battle;
using static MissionInfo;

public class MissionInfoTests
{
    [Fact]
    public void ALevelsMissionTextsAndRewardsComeFromTheTable()
    {
        Assert.Equal(new[] { "Kill all enemies", "Head shot 2 enemies", "Mission completed in 120 seconds" },
            new[] { GetMissionInfo(1, 1), GetMissionInfo(1, 2), GetMissionInfo(1, 3) });
        Assert.Equal("Using RPG 3 times", GetMissionInfo(15, 2));
        Assert.Equal("Use only assault rifles", GetMissionInfo(3, 3));
        Assert.Equal(new[] { 100f, 50f, 0f }, new[] { GetMissonAward(1, 1), GetMissonAward(1, 2), GetMissonAward(1, 3) });
    }

    [Fact]
    public void MissionsAreDoneByTheirOwnRules()
    {
        Start();
        GameStatistics.addCrateCount(2);
        Assert.True(isFinishMission(4, 2));
        Assert.False(isFinishMission(4, 3));

        // A cost time of 0, as the reset leaves it, does not finish mission 8; 100 within 120
        // does.
        Assert.False(isFinishMission(8, 120));
        GameStatistics.setCostTime(100);
        Assert.True(isFinishMission(8, 120));

        // What changes the weapon is not in this project: the test sets it as a weapon change would.
        vp_GlobalEventReturn<PlayerData>.Send(EventName.GETPLAYERDATA).WeaponData.wpn_type = 2;
        Assert.False(isFinishMission(9, 2));
        GameStatistics.setOnlyUseWeapon(true);
        Assert.True(isFinishMission(9, 2));
        // The target must match the weapon type: type 2 with only that weapon finishes target 2
        // but not 1.
        Assert.False(isFinishMission(9, 1));

        Assert.False(isFinishMission(15, 0));
    }
}

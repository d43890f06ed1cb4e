using UnityEngine;
using Xunit;
using static Battle;

public class ActivityItemTests
{
    [Fact]
    public void AClaimPaysTheAwardsOnceSavesAndConfirms()
    {
        Start();
        GameObject row = Load("ui/ActivityItem");
        ActivityItem item = row.GetComponent<ActivityItem>();
        item.CreateAward(1);
        item.UpdateUI((int)EN_ACTIVITYSTATE.CanGet, 7);
        row.SetActive(false);
        row.SetActive(true);
        Click(row, "UnGetButton");

        Transform grid = row.transform.Find("Grid");
        Assert.Equal(2, grid.childCount);
        Assert.Equal("1002 x5", TextOf(grid.GetChild(1).gameObject, "Text"));
        Assert.Equal(new[] { 500, 5 }, Saved("Object_1001", "Object_1002"));
        Assert.Equal((int)EN_ACTIVITYSTATE.GetOver, SaveManager.Instance.OnlineStates[7]);
        Assert.True(Shows(row, "GetButton") && !Shows(row, "UnGetButton"));
        Assert.Equal("Successfully Received", TextOf(GameObject.Find("CustomDialog(Clone)"), "Text"));
        PopUiManager.GetInstance().ShowPopUI(PopUiManager.EN_PopType.e_CustomDialog, false);
        Object.Destroy(row);
    }

    [Fact]
    public void EachStateShowsOnlyItsOwnPartsTheTimeOnceBegunAndTheSameStateKeepsTheId()
    {
        Start();
        GameObject row = Load("ui/ActivityItem");
        ActivityItem item = row.GetComponent<ActivityItem>();
        item.UpdateTime(125.4f);
        Assert.Equal("has not started", TextOf(row, "TimeText"));
        string[] shown = { " TimeText ", " TimeText WaitButton ", " UnGetButton ", " GetButton " };
        foreach (int state in new[] { 1, 2, 3, 0 })
        {
            item.UpdateUI(state, 1);
            foreach (string part in new[] { "TimeText", "WaitButton", "UnGetButton", "GetButton" })
                Assert.Equal(shown[state].Contains(" " + part + " "), Shows(row, part));
            if (state == 1)
            {
                item.UpdateTime(125.4f);
                Assert.Equal("Remaining Time: <color=#00ff00>02:05</color>", TextOf(row, "TimeText"));
                item.UpdateTime(59.6f);
                Assert.Equal("Remaining Time: <color=#00ff00>00:59</color>", TextOf(row, "TimeText"));
            }
        }
        Assert.Equal("has not started", TextOf(row, "TimeText"));

        item.CreateAward(1);
        item.UpdateUI((int)EN_ACTIVITYSTATE.CanGet, 5);
        item.UpdateUI((int)EN_ACTIVITYSTATE.CanGet, 9);
        Click(row, "UnGetButton");
        Assert.True(SaveManager.Instance.OnlineStates.ContainsKey(5));
        Assert.False(SaveManager.Instance.OnlineStates.ContainsKey(9));
        PopUiManager.GetInstance().ShowPopUI(PopUiManager.EN_PopType.e_CustomDialog, false);
        Object.Destroy(row);
    }
}

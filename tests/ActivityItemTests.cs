/*
 * Drives one activity row from the ui/ActivityItem prefab through its states and its claim button.
 * Results are read from the row's child objects, PlayerPrefs and SaveManager's online states. The
 * constructor resets the save with Battle.Start before each test. Each test closes the dialog it
 * raised and destroys the row, so later tests do not find them.
 */
using UnityEngine;
using Xunit;
using static Battle;

public class ActivityItemTests
{
    private GameObject m_row;
    private ActivityItem m_item;

    public ActivityItemTests()
    {
        Start();
        m_row = Load("ui/ActivityItem");
        m_item = m_row.GetComponent<ActivityItem>();
    }

    [Fact]
    public void AClaimPaysTheAwardsOnceSavesAndConfirms()
    {
        m_item.CreateAward(1);
        m_item.UpdateUI((int)EN_ACTIVITYSTATE.CanGet, 7);
        // Disabling and re-enabling runs the row's OnDisable and OnEnable; the single click after
        // it must still pay 500 and 5, not twice that.
        m_row.SetActive(false);
        m_row.SetActive(true);
        Click(m_row, "UnGetButton");

        Transform grid = m_row.transform.Find("Grid");
        Assert.Equal(2, grid.childCount);
        Assert.Equal("1002 x5", TextOf(grid.GetChild(1).gameObject, "Text"));
        Assert.Equal(new[] { 500, 5 }, Saved("Object_1001", "Object_1002"));
        Assert.Equal((int)EN_ACTIVITYSTATE.GetOver, SaveManager.Instance.OnlineStates[7]);
        Assert.True(Shows(m_row, "GetButton") && !Shows(m_row, "UnGetButton"));
        Assert.Equal("Successfully Received", TextOf(GameObject.Find("CustomDialog(Clone)"), "Text"));
        PopUiManager.GetInstance().ShowPopUI(PopUiManager.EN_PopType.e_CustomDialog, false);
        Object.Destroy(m_row);
    }

    [Fact]
    public void EachStateShowsOnlyItsOwnPartsTheTimeOnceBegunAndTheSameStateKeepsTheId()
    {
        m_item.UpdateTime(125.4f);
        Assert.Equal("has not started", TextOf(m_row, "TimeText"));
        // Indexed by state: 0 shows only GetButton, 1 TimeText, 2 TimeText and WaitButton, 3
        // UnGetButton. The spaces around each name keep Contains from matching part of another
        // name.
        string[] shown = { " TimeText ", " TimeText WaitButton ", " UnGetButton ", " GetButton " };
        foreach (int state in new[] { 1, 2, 3, 0 })
        {
            m_item.UpdateUI(state, 1);
            foreach (string part in new[] { "TimeText", "WaitButton", "UnGetButton", "GetButton" })
                Assert.Equal(shown[state].Contains(" " + part + " "), Shows(m_row, part));
            if (state == 1)
            {
                m_item.UpdateTime(125.4f);
                Assert.Equal("Remaining Time: <color=#00ff00>02:05</color>", TextOf(m_row, "TimeText"));
                // 125.4 s gives 02:05 and 59.6 s gives 00:59, so seconds are cut down, not
                // rounded.
                m_item.UpdateTime(59.6f);
                Assert.Equal("Remaining Time: <color=#00ff00>00:59</color>", TextOf(m_row, "TimeText"));
            }
        }
        Assert.Equal("has not started", TextOf(m_row, "TimeText"));

        m_item.CreateAward(1);
        m_item.UpdateUI((int)EN_ACTIVITYSTATE.CanGet, 5);
        // A second CanGet with id 9 must not replace 5: the claim is saved under 5 only.
        m_item.UpdateUI((int)EN_ACTIVITYSTATE.CanGet, 9);
        Click(m_row, "UnGetButton");
        Assert.True(SaveManager.Instance.OnlineStates.ContainsKey(5));
        Assert.False(SaveManager.Instance.OnlineStates.ContainsKey(9));
        PopUiManager.GetInstance().ShowPopUI(PopUiManager.EN_PopType.e_CustomDialog, false);
        Object.Destroy(m_row);
    }
}

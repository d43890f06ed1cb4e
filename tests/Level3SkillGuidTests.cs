/*
 * Sends GUIDSKILL with the button name to a Level3SkillGuid. The hidden joystick button must then
 * show, move under the guide overlay with its local position kept, and pause the game. RELEASSKILL
 * must put it back under the joystick, resume time and remove the overlay.
 */
using UnityEngine;
using Xunit;
using static Battle;

public class Level3SkillGuidTests
{
    [Fact]
    public void TheSkillButtonMovesIntoTheGuideAndBack()
    {
        Start();
        GameObject joyStick = Load("battleui/JoyStick");
        joyStick.name = "joyStickControl";
        Transform bomb = joyStick.transform.Find("bombSkill");
        // An off-origin position that the move to the overlay must leave unchanged.
        bomb.localPosition = new Vector3 { x = 3, y = 4 };
        bomb.gameObject.SetActive(false);
        GameObject guide = new GameObject("skillGuide");
        guide.AddComponent<Level3SkillGuid>();

        vp_GlobalEvent<string>.Send(EventName.GUIDSKILL, "bombSkill");
        GameObject overlay = GameObject.Find("GuideCanvas(Clone)");
        Assert.True(bomb.gameObject.activeSelf);
        Assert.Same(overlay.transform.Find("guideSystem"), bomb.parent);
        Assert.Equal(new Vector3 { x = 3, y = 4 }, bomb.localPosition);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Experience full-screen bombing!", TextOf(overlay, "guideSystem/normalSmallBoard_4/boardText"));

        vp_GlobalEvent.Send(EventName.RELEASSKILL);
        Assert.Same(joyStick.transform, bomb.parent);
        Assert.Equal(1, Time.timeScale);
        Assert.Null(GameObject.Find("GuideCanvas(Clone)"));
        Object.Destroy(guide);
        Object.Destroy(joyStick);
    }
}

/*
 * Builds bosses from a bare GameObject with a BehaviorTree, an EnemyModel and a boss component,
 * then lowers their HP and steps frames. The tests check the pause tips, the guides and the forced
 * special skill. The constructor resets the save and counts each PLAYER_DOWN_ACTION sent through
 * the static vp_GlobalEvent registry, which outlives each test instance.
 */
using BehaviorDesigner.Runtime;
using UnityEngine;
using Xunit;
using static Battle;

public class BossTests
{
    private int m_downActions;

    public BossTests()
    {
        Start();
        vp_GlobalEvent.Register(EventName.PLAYER_DOWN_ACTION, CountDown);
    }

    void CountDown()
    {
        m_downActions++;
    }

    // A boss of 1000 HP with its tree's variables, as its designer data would set them.
    static EnemyModel MakeBoss<T>(int type) where T : MonoBehaviour
    {
        BehaviorTree tree = new GameObject("boss").AddComponent<BehaviorTree>();
        tree.SetVariable("m_skillCdTime", new SharedFloatDic());
        tree.SetVariable("m_curSkillId", new SharedVariable<string>());
        tree.SetVariable("m_guidspecial", new SharedVariable<int>());
        EnemyModel model = tree.gameObject.AddComponent<EnemyModel>();
        model.enemy_HP = model.Enemy_CurrentHp = 1000;
        model.enemy_type = type;
        (tree.gameObject.AddComponent<T>() as LevelBoosAk)?.setBlood(30, 11);
        return model;
    }

    [Fact]
    public void Level15BossPausesWithATipOnceAndItsButtonResumesWithTheM4A1()
    {
        EnemyModel model = MakeBoss<Level15BoosAk>(1);
        // At 400 of 1000 HP, the game must be paused with the tip up 4 frames later.
        model.Enemy_CurrentHp = 400;
        Frames(0.2f);
        Assert.Equal(0, Time.timeScale);
        GameObject tip = GameObject.Find("TipCanvas(Clone)");
        Assert.Equal("BOSS is too strong, experience M4A1!", TextOf(tip, "TipButton/systemBoard/boardText"));

        Click(tip, "TipButton");
        Frames(0.2f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(2, GuideManager.Instance().getLastItemID());
        Assert.Null(GameObject.Find("TipCanvas(Clone)"));

        vp_GlobalEvent.Send(EventName.SENDPOP);
        Assert.NotNull(GameObject.Find("Vip(Clone)"));
        PopUiManager.GetInstance().ShowPopUI(PopUiManager.EN_PopType.e_Vip, false);
        Object.Destroy(model.gameObject);
        // With the boss gone, SENDPOP must no longer open the Vip popup.
        vp_GlobalEvent.Send(EventName.SENDPOP);
        Assert.Null(GameObject.Find("Vip(Clone)"));
    }

    [Fact]
    public void Level1BossStartsItsGuideOnceThenForcesTheSpecialSkillOnce()
    {
        EnemyModel model = MakeBoss<LevelBoosAk>(13);
        model.Enemy_CurrentHp = 250;
        Frames(0.2f);
        Assert.Equal(0, Time.timeScale);
        Click(GameObject.Find("TipCanvas(Clone)"), "TipButton");
        // The click saves Guide_11 as 1; the last test's case 2 keeps it at 0 and expects no
        // special skill.
        Assert.Equal(new[] { 1 }, Saved("Guide_11"));
        Frames(0.2f);
        Assert.False(GuideManager.Instance().isGuide() || Time.timeScale == 0);

        model.Enemy_CurrentHp = 90;
        Time.RunFrame(0.05f);
        // This is the clock after the first frame at 90 HP. The skill's cooldown entry must equal
        // it, so the four frames after it do not stamp it again.
        float now = Time.time;
        Frames(0.2f);
        BehaviorTree tree = model.BehaviorTree;
        Assert.Equal(EnemyModel.E_ENEMY_STATE.Invincible, model.State);
        Assert.Equal(now, ((SharedFloatDic)tree.GetVariable("m_skillCdTime")).Value["1304"]);
        // Skill 1304 is current, the guide flag is 1 and exactly one down action was sent.
        Assert.Equal(new object[] { "1304", 1, 1 },
            new object[] { ((SharedVariable<string>)tree.GetVariable("m_curSkillId")).Value, ((SharedVariable<int>)tree.GetVariable("m_guidspecial")).Value, m_downActions });
        vp_GlobalEvent.Unregister(EventName.PLAYER_DOWN_ACTION, CountDown);
        Object.Destroy(model.gameObject);
    }

    [Fact]
    public void NoSpecialSkillOffLevel1ForOtherEnemiesDuringAGuideOrOnceFlagged()
    {
        // Case 0 is level 2, 1 another enemy, 2 while the guide runs, 3 the flag saved as set.
        for (int c = 0; c < 4; c++)
        {
            Start();
            // Guide_11 is 0 only in case 2, so the guide runs there and its tip is clicked away
            // below.
            PlayerPrefs.SetInt("Guide_11", c == 2 ? 0 : 1);
            // c / 3 is 0 for cases 0 to 2 and 1 for case 3.
            PlayerPrefs.SetInt("guid_boss_1_1_1", c / 3);
            GlobalData.levelNum = c == 0 ? 2 : 1;
            EnemyModel model = MakeBoss<LevelBoosAk>(c == 1 ? 12 : 13);
            model.Enemy_CurrentHp = 90;
            Frames(0.2f);
            Assert.Equal(EnemyModel.E_ENEMY_STATE.Normal, model.State);
            if (c == 2)
                Click(GameObject.Find("TipCanvas(Clone)"), "TipButton");
            Object.Destroy(model.gameObject);
        }
        Assert.Equal(0, m_downActions);
        vp_GlobalEvent.Unregister(EventName.PLAYER_DOWN_ACTION, CountDown);
    }
}

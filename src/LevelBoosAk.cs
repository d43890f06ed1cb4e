/*
 * Starts guides each frame from the HP of the enemy model on the same object. A guide id set
 * through setBlood is sent while HP lies between zero and the set percent of max HP, and on level
 * 1 a one-time sequence for enemy type 13 forces skill 1304 through the behavior tree unless the
 * saved flag read in Awake is set.
 */
using UnityEngine;
using UnityEngine.UI;


//第一关 方校长 引导
public class LevelBoosAk : MonoBehaviour
{
    private EnemyModel m_model;
    private int m_guideHpPercent;
    private int m_guideId;
    private bool m_special;
    private bool m_inspecial = false;
    void Awake()
    {
        m_model = GetComponent<EnemyModel>();
        m_special = SaveManager.Instance.IsGuidSpecial("guid_boss_1_1_1");
    }
    void OnDestroy()
    {
    }
    /// <summary>
    /// hpPercent is a percent of max HP; with 30 and 1000 max HP, the guide starts below 300 HP.
    /// </summary>
    public void setBlood(int hpPercent, int guideId)
    {
        m_guideHpPercent = hpPercent;
        m_guideId = guideId;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        //低于n%血触发引导
        //防止boss死亡 Curr<0
        if (m_model.Loaded && m_model.Enemy_CurrentHp > 0 && m_model.Enemy_CurrentHp < m_guideHpPercent * 0.01 * m_model.enemy_HP)
        {
            // This send repeats every frame while the condition holds; until setBlood is called
            // the percent is 0, so the condition cannot be true.
            vp_GlobalEvent<int>.Send("GUIDE_START", m_guideId);

        }
        if (m_special == false)
        {
            if (m_model.Loaded && GuideManager.Instance().isGuide() == false && m_model.Enemy_CurrentHp > 0 && m_model.Enemy_CurrentHp < 0.099999994f * m_model.enemy_HP && m_inspecial == false && GlobalData.levelNum == 1 && m_model.enemy_type == 13)
            {
                // With 1000 max HP this branch needs HP below about 100, and m_inspecial keeps it
                // from running a second time.
                m_inspecial = true;
                m_model.State = EnemyModel.E_ENEMY_STATE.Invincible;
                var skillCdTimes = m_model.BehaviorTree.GetVariable("m_skillCdTime") as BehaviorDesigner.Runtime.SharedFloatDic;
                skillCdTimes.Value["1304"] = Time.time;
                m_model.BehaviorTree.SetVariableValue("m_curSkillId", "1304");
                m_model.BehaviorTree.SetVariableValue("m_guidspecial", 1);
                vp_GlobalEvent.Send(EventName.PLAYER_DOWN_ACTION);
            }
        }
    }
}

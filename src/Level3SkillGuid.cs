using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves a joystick skill button into the guide overlay and pauses; when the skill is released, it
/// moves the button back and resumes.
/// </summary>
public class Level3SkillGuid : MonoBehaviour
{
    GameObject m_guid;
    Transform m_guidsys;
    private Text m_text;
    Transform m_oldp;
    Transform m_b;
 
    void Awake()
    {
        m_guid = Instantiate(Resources.Load("battleui/GuideCanvas")) as GameObject;
        m_guidsys = m_guid.transform.Find("guideSystem");
        m_guid.SetActive(false);
        m_text = m_guid.transform.Find("guideSystem/normalSmallBoard_4/boardText").GetComponent<Text>();
        vp_GlobalEvent<string>.Register(EventName.GUIDSKILL, GuidSkill);
        vp_GlobalEvent.Register(EventName.RELEASSKILL, SendSkill);
    }
    void OnDestroy()
    {
        vp_GlobalEvent.Unregister(EventName.RELEASSKILL, SendSkill);
        vp_GlobalEvent<string>.Unregister(EventName.GUIDSKILL, GuidSkill);
    }
    void GuidSkill(string s)
    {
        GameObject g = GameObject.Find("joyStickControl");
        // The string names a child of "joyStickControl"; the parent is kept so SendSkill can put
        // the button back.
        Transform p = g.transform.Find(s);
        p.gameObject.SetActive(true);
        m_b = p;
        PauseGameManager.Instance().PauseGame();
        m_oldp = p.parent;
        // Passing false keeps the button's local layout instead of its world position.
        p.SetParent(m_guidsys, false);
        m_text.text = "Experience full-screen bombing!";
        m_guid.SetActive(true);
    }



    void SendSkill()
    {
        // This uses the button stored by GuidSkill, so it must run after GuidSkill.
        m_b.SetParent(m_oldp, false);
        PauseGameManager.Instance().ResumeGame();
        Destroy(m_guid);
    }
}

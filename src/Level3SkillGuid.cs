/*
 * Pauses the game and lifts a named joystick button onto a guide canvas when GUIDSKILL is sent,
 * then puts the button back under its old parent, resumes play and destroys the canvas when
 * RELEASSKILL is sent. GuidSkill must run before SendSkill, since SendSkill uses the button and
 * parent it records.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level3SkillGuid : MonoBehaviour
{
    GameObject m_guide;
    Transform m_guideSystem;
    private Text m_text;
    Transform m_oldParent;
    Transform m_button;
 
    void Awake()
    {
        m_guide = Instantiate(Resources.Load("battleui/GuideCanvas")) as GameObject;
        m_guideSystem = m_guide.transform.Find("guideSystem");
        m_guide.SetActive(false);
        m_text = m_guide.transform.Find("guideSystem/normalSmallBoard_4/boardText").GetComponent<Text>();
        vp_GlobalEvent<string>.Register(EventName.GUIDSKILL, GuidSkill);
        vp_GlobalEvent.Register(EventName.RELEASSKILL, SendSkill);
    }
    void OnDestroy()
    {
        vp_GlobalEvent.Unregister(EventName.RELEASSKILL, SendSkill);
        vp_GlobalEvent<string>.Unregister(EventName.GUIDSKILL, GuidSkill);
    }
    void GuidSkill(string buttonName)
    {
        GameObject joyStick = GameObject.Find("joyStickControl");
        Transform button = joyStick.transform.Find(buttonName);
        button.gameObject.SetActive(true);
        m_button = button;
        PauseGameManager.Instance().PauseGame();
        m_oldParent = button.parent;
        // Passing false keeps the button's local layout values rather than its world position,
        // both here and when it returns in SendSkill.
        button.SetParent(m_guideSystem, false);
        m_text.text = "Experience full-screen bombing!";
        m_guide.SetActive(true);
    }



    void SendSkill()
    {
        m_button.SetParent(m_oldParent, false);
        PauseGameManager.Instance().ResumeGame();
        Destroy(m_guide);
    }
}

/*
 * Watches the enemy model on the same object and, the first time its current HP drops below half
 * of enemy_HP, pauses the game and shows a tip canvas. Pressing the tip resumes play, sends
 * SENDGUIDEAWARD with 2 and destroys the tip. While the component exists it also opens a pop-up
 * whenever SENDPOP is sent.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level15BoosAk : MonoBehaviour
{
    private EnemyModel m_model;
    bool m_shown = false;
    private GameObject m_tip;
    private Text m_text;
    private Button m_button;
    // Use this for initialization
    void Awake()
    {
        m_model = GetComponent<EnemyModel>();
        m_tip = Instantiate(Resources.Load("common/TipCanvas")) as GameObject;
        m_tip.SetActive(false);
        m_text = m_tip.transform.Find("TipButton/systemBoard/boardText").GetComponent<Text>();
        m_button = m_tip.transform.Find("TipButton").GetComponent<Button>();
        m_button.onClick.AddListener(SendGun);
        vp_GlobalEvent.Register(EventName.SENDPOP, SendPop);
    }
    void OnDestroy()
    {
        // Unregistering here pairs with the registration in Awake, so the event no longer calls
        // into a destroyed component.
        vp_GlobalEvent.Unregister(EventName.SENDPOP, SendPop);
    }

    void SendPop()
    {
        PopUiManager.GetInstance().ShowPopUI(PopUiManager.EN_PopType.e_Vip, true);
    }


    // Update is called once per frame
    void LateUpdate()
    {
        if (m_shown)
            return;
        if (m_model.Enemy_CurrentHp < 0.5f * m_model.enemy_HP )
        {
            PauseGameManager.Instance().PauseGame();
            m_text.text = "BOSS is too strong, experience M4A1!";
            m_tip.SetActive(true);
            m_shown = true;
        }
    }
    void SendGun()
    {
        PauseGameManager.Instance().ResumeGame();
        vp_GlobalEvent<int>.Send(EventName.SENDGUIDEAWARD, 2);
        m_button.onClick.RemoveListener(SendGun);
        Destroy(m_tip);
    }
}

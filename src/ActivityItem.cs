/*
 * Runs one row of a reward list: it fills a horizontal grid with clones of a hidden award
 * template, shows one button or a countdown text to match an integer state, and grants the row's
 * rewards when the button wired to GetAward is pressed. CreateAward stores the award array and
 * UpdateUI stores the id, and GetAward reads both, so each must have run before the player can
 * collect. After collecting, the row saves the GetOver state under its id and applies the saved
 * value again through UpdateUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivityItem : MonoBehaviour
{
    private AwardItem m_item;
    private Text m_timeText;

    private Transform m_trans;
    private HorizontalLayoutGroup m_grid;
    private Button m_ungetButton;
    private Button m_waitButton;
    private Button m_getButton;

    private EN_ACTIVITYSTATE m_state;
    private int m_awardID;
    private int m_id;
    private GameDefine.ObjectInfo[] m_awards;

    void Awake()
    {
        m_trans = this.transform;

        m_item = m_trans.Find("awardItem").GetComponent<AwardItem>();
        // The template stays inactive so only its clones show in the grid; Awake runs before
        // OnEnable, so every field here is set before the click listener is added.
        m_item.gameObject.SetActive(false);

        m_timeText = m_trans.Find("TimeText").GetComponent<Text>();

        m_grid = m_trans.Find("Grid").GetComponent<HorizontalLayoutGroup>();

        m_ungetButton = m_trans.Find("UnGetButton").GetComponent<Button>();

        m_waitButton = m_trans.Find("WaitButton").GetComponent<Button>();

        m_getButton = m_trans.Find("GetButton").GetComponent<Button>();

        m_ungetButton.gameObject.SetActive(false);
        m_getButton.gameObject.SetActive(false);
        m_waitButton.gameObject.SetActive(false);

        m_timeText.text = "has not started";


    }

    public void CreateAward(int award_id)
    {
        m_awardID = award_id;
        m_awards = RankManager.Instance.GetReward(m_awardID);

        for (int i = 0; i < m_awards.Length; i++)
        {
            m_item.gameObject.SetActive(false);
            // Each clone copies the inactive template and is switched on just after; its local
            // position, rotation and scale are then reset because SetParent keeps the world
            // transform by default.
            GameObject go = UnityEngine.Object.Instantiate<GameObject>(m_item.gameObject);
            go.SetActive(true);
            go.transform.SetParent(m_grid.transform);
            go.transform.localPosition = Vector3.zero;
            go.transform.localEulerAngles = Vector3.zero;
            go.transform.localScale = Vector3.one;

            AwardItem item = go.GetComponent<AwardItem>();
            item.UpdateUI(m_awards[i]);
        }
    }

    public void UpdateUI(int state, int id)
    {
        // Acts only when the state differs from the cached one, so repeated calls with the same
        // state leave the buttons, the text and m_id unchanged; every control is hidden first and
        // the matching case turns one back on.
        if ((int)m_state != state)
        {
            m_waitButton.gameObject.SetActive(false);
            m_ungetButton.gameObject.SetActive(false);
            m_getButton.gameObject.SetActive(false);
            m_timeText.gameObject.SetActive(false);

            m_state = (EN_ACTIVITYSTATE)state;
            m_id = id;
            switch (m_state)
            {
                case EN_ACTIVITYSTATE.UnBegin:
                    m_waitButton.gameObject.SetActive(false);
                    m_timeText.gameObject.SetActive(true);
                    m_timeText.text = "has not started";
                    break;
                case EN_ACTIVITYSTATE.Begin:
                    m_waitButton.gameObject.SetActive(true);
                    m_timeText.gameObject.SetActive(true);
                    break;
                case EN_ACTIVITYSTATE.CanGet:
                    m_ungetButton.gameObject.SetActive(true);
                    vp_GlobalEvent.Send(EventName.PLAYERDATACHANGE);
                    m_timeText.gameObject.SetActive(false);
                    break;
                case EN_ACTIVITYSTATE.GetOver:
                    m_getButton.gameObject.SetActive(true);
                    m_timeText.gameObject.SetActive(false);
                    break;
            }



        }
    }

    public void UpdateTime(float time)
    {
        if (m_state == EN_ACTIVITYSTATE.Begin)
        {
            // Splits the seconds into whole minutes and whole remaining seconds; 125.7 gives 2 and
            // 5.7, shown as 02:05.
            m_timeText.text = string.Format("Remaining Time: <color=#00ff00>{0}:{1}</color>", ((int)(time / 60)).ToString("00"), ((int)(time % 60)).ToString("00"));
        }
    }

    void GetAward()
    {
        for (int i = 0; i < m_awards.Length; i++)
        {
            AddObjectManager.Instance.AddObjectByObjectInfo(m_awards[i], 11);
        }
        // The stored state is read back for UpdateUI, so the row shows what SaveManager now holds
        // for m_id.
        SaveManager.Instance.SetOnlineStates(m_id, (int)EN_ACTIVITYSTATE.GetOver);
        UpdateUI(SaveManager.Instance.OnlineStates[m_id], m_id);
        AudioMusicManager.PlayEffectByID("UI_button");
        PopUiManager.GetInstance().ShowPresentPopUI(PopUiManager.EN_PopType.e_CustomDialog, "Successfully Received");
        vp_GlobalEvent.Send(EventName.PLAYERDATACHANGE);
    }

    void OnEnable()
    {
        m_ungetButton.onClick.AddListener(GetAward);
    }

    void OnDisable()
    {
        // Removing the listener on disable keeps OnEnable from adding GetAward a second time when
        // the row is enabled again.
        m_ungetButton.onClick.RemoveAllListeners();
    }
}

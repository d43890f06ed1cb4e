/*
 * Types a string into a child Text one character at a time, lets the first click show it all at
 * once, and then runs a closing step that writes first-level progress and leaves through
 * RsetScene. The closing step is scheduled 1.5 seconds after the text is complete and, guarded by
 * m_enterFirst, runs its body once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TextPopEffect : MonoBehaviour, IPointerClickHandler
{
    private Text m_text;
    private string m_showContent;
    private int m_showContentLength;
    private bool m_enterFirst = false;
    private bool m_firstClick = true;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (m_firstClick)
        {
            m_firstClick = false;
            ShowAllContent();
        }
    }

    void Awake()
    {
        m_text = transform.Find("Text").GetComponent<Text>();
    }

    public void ShowTextContent(string showContent)
    {
        m_showContent = showContent;
        m_showContentLength = 1;
        // Ticks start after 0.2 seconds and repeat every 0.1; for "Hi" the first tick shows "H",
        // the second "Hi", and the third sees the full text and stops.
        InvokeRepeating("RefreshTextContent", 0.2f, 0.1f);
    }

    void RefreshTextContent()
    {
        // Comparing before slicing stops the length from running past the end of the string.
        if (m_text.text != m_showContent)
        {
            m_text.text = m_showContent.Substring(0, m_showContentLength);
            m_showContentLength++;
        }
        else
        {
            CancelInvoke("RefreshTextContent");
            Invoke("DestorySelf", 1.5f);
        }
    }

    public void ShowAllContent()
    {
        if (m_text.text != m_showContent)
        {
            CancelInvoke("RefreshTextContent");
            m_text.text = m_showContent;

            Invoke("DestorySelf", 1.5f);
        }
    }

    void DestorySelf()
    {
        if (m_enterFirst == true)
        {
            return;
        }

        m_enterFirst = true;

        int guideItemId = GuideManager.Instance().getLastItemID();
        if (guideItemId != -1)
        {
            PushManager.Instance.ShowPoint((BuyManager.EN_KindType)(guideItemId), true);

        }



        // The save and scene return follow after a further 1.5 seconds.
        TimerUtil.In(1.5f, DestorySelf2);
    }
    void DestorySelf2()
    {
        //第一关引导
        SaveManager.Instance.ModeGroup[0].LevelStates[0] = 2;
        SaveManager.Instance.ModeGroup[0].LevelStars[0] = 3;
        SaveManager.Instance.ModeGroup[0].LevelStates[1] = 1;
        SaveManager.Instance.SaveModeData();
        this.transform.GetComponent<RsetScene>().DirectorReturn();
    }
}

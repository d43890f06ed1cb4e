/*
 * A GUIDE_START event pauses the game and shows the TipCanvas with that guide's text, unless a
 * guide is running or the id was saved as seen. The tip's button ends the guide: it resumes, saves
 * the id as seen and removes the tip. SENDGUIDEAWARD only records the item id.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs one guide at a time, with its text from config/guide.csv, and keeps the last item that a
/// guide awarded.
/// </summary>
public class GuideManager
{
    private static GuideManager m_instance;
    private ConfigTable m_guide = new ConfigTable("config/guide");
    /// <summary>
    /// -1 means no guide is running; isGuide tests exactly this.
    /// </summary>
    private int m_currentID = -1;
    private int m_lastItemID = -1;
    private GameObject m_tip;

    public static GuideManager Instance()
    {
        if (m_instance == null)
        {
            m_instance = new GuideManager();
        }
        return m_instance;
    }

    private GuideManager()
    {
        // Registered in the private constructor, so nothing reacts to these events until
        // Instance() is first called.
        vp_GlobalEvent<int>.Register("GUIDE_START", StartGuide);
        vp_GlobalEvent<int>.Register(EventName.SENDGUIDEAWARD, SetLastItem);
    }

    void StartGuide(int id)
    {
        // A finished guide is saved as "Guide_" plus its id set to 1, so after guide 5 ends, a
        // later GUIDE_START of 5 is ignored.
        if (isGuide() || PlayerPrefs.GetInt("Guide_" + id) == 1)
        {
            return;
        }
        m_currentID = id;
        PauseGameManager.Instance().PauseGame();
        m_tip = Object.Instantiate(Resources.Load("common/TipCanvas")) as GameObject;
        m_tip.transform.Find("TipButton/systemBoard/boardText").GetComponent<Text>().text = m_guide.getStringById(id.ToString(), "text");
        m_tip.transform.Find("TipButton").GetComponent<Button>().onClick.AddListener(EndGuide);
    }

    void EndGuide()
    {
        PauseGameManager.Instance().ResumeGame();
        PlayerPrefs.SetInt("Guide_" + m_currentID, 1);
        m_currentID = -1;
        Object.Destroy(m_tip);
    }

    void SetLastItem(int id)
    {
        m_lastItemID = id;
    }

    public bool isGuide()
    {
        return m_currentID != -1;
    }

    public int getLastItemID()
    {
        return m_lastItemID;
    }
}

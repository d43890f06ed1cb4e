/*
 * Shows and hides popups: each type's view is instantiated on the first request and kept, and
 * later calls only toggle its active state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Each popup type's view is ui/ and the type's name without "e_".
public class PopUiManager
{
    public enum EN_PopType
    {
        e_CustomDialog,
        e_Vip,
    }

    private static PopUiManager m_instance;
    private Dictionary<EN_PopType, GameObject> m_pops = new Dictionary<EN_PopType, GameObject>();

    public static PopUiManager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new PopUiManager();
        }
        return m_instance;
    }

    public void ShowPopUI(EN_PopType type, bool show)
    {
        if (!m_pops.ContainsKey(type))
        {
            // The clone is cached per type, so even a first call that hides a popup creates it,
            // then deactivates it.
            m_pops[type] = Object.Instantiate(Resources.Load("ui/" + type.ToString().Substring(2))) as GameObject;
        }
        m_pops[type].SetActive(show);
    }

    public void ShowPresentPopUI(EN_PopType type, string text)
    {
        ShowPopUI(type, true);
        // The text is set after activation; the view must have a direct child named Text.
        m_pops[type].transform.Find("Text").GetComponent<Text>().text = text;
    }
}

using UnityEngine;

// The activities' progress: a saved running total of each kind of deed.
public class UDActMgr
{
    public static readonly UDActMgr Instance = new UDActMgr();

    public void StatisticsData(EN_CDTYPE type, int count)
    {
        string key = "Activity_" + type;
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + count);
    }
}

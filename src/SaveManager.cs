/*
 * Keeps one mode's level states and stars as comma lists sized by the level table, the online
 * rewards' states as id:state pairs, lifetime totals, daily counts per date and the best combo.
 * The singleton reads its lists when first touched, so the level table must load then;
 * SaveModeData and SetOnlineStates write them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The game's save, kept in PlayerPrefs; read when created.
public class SaveManager
{
    // A mode's levels, one entry per level of the level table: LevelStates 0 locked, 1 open, 2 done.
    public class ModeData
    {
        public int[] LevelStates;
        public int[] LevelStars;
    }

    public static readonly SaveManager Instance = new SaveManager();
    public List<ModeData> ModeGroup = new List<ModeData>();
    public Dictionary<int, int> OnlineStates = new Dictionary<int, int>();

    private SaveManager()
    {
        // Only one ModeData is ever built, so ModeGroup[0] is the only mode.
        ModeGroup.Add(new ModeData { LevelStates = LoadInts("LevelStates"), LevelStars = LoadInts("LevelStars") });
        // Saved as "id:state,id:state".
        foreach (string idState in PlayerPrefs.GetString("OnlineStates").Split(',', StringSplitOptions.RemoveEmptyEntries))
        {
            // "3:1,5:2" gives {3: 1, 5: 2}; a repeated id keeps its last state.
            OnlineStates[int.Parse(idState.Split(':')[0])] = int.Parse(idState.Split(':')[1]);
        }
    }

    private static int[] LoadInts(string key)
    {
        // Saved values fill the array from index 0: with 10 levels, "1,2,1" gives 1, 2, 1 and
        // seven zeros; an empty save gives all zeros, and more values than levels make CopyTo
        // throw.
        int[] values = new int[level.Instance().Count];
        Array.ConvertAll(PlayerPrefs.GetString(key).Split(',', StringSplitOptions.RemoveEmptyEntries), int.Parse).CopyTo(values, 0);
        return values;
    }

    public void SaveGameData(GameData data)
    {
        PlayerPrefs.SetInt("KillNum", data.m_KillNum);
        PlayerPrefs.SetInt("HeadShootNum", data.m_HeadShootNum);
    }

    // Today's count of that type.
    public void addDailyDataByType(GameDefine.DailyDataType type, int count)
    {
        // The key holds the day as yyyyMMdd and the type's name, such as e_killNum, so each
        // calendar day counts from 0.
        string key = "Daily_" + DateTime.Now.ToString("yyyyMMdd") + "_" + type;
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + count);
    }

    // Keeps the best combo ever saved.
    public static void saveCommboNum(int commboNum)
    {
        // Only a higher combo is written; an equal or lower one leaves the record.
        if (commboNum > PlayerPrefs.GetInt("CommboNum"))
        {
            PlayerPrefs.SetInt("CommboNum", commboNum);
        }
    }

    public bool IsGuidSpecial(string key)
    {
        // True only when the stored int is exactly 1; a missing key reads as 0.
        return PlayerPrefs.GetInt(key) == 1;
    }

    public void SetOnlineStates(int id, int state)
    {
        OnlineStates[id] = state;
        // Every call rewrites the whole map in one string, in the dictionary's order.
        PlayerPrefs.SetString("OnlineStates", string.Join(",", OnlineStates.Select(idState => idState.Key + ":" + idState.Value)));
    }

    public void SaveModeData()
    {
        // Writes mode 0 only.
        PlayerPrefs.SetString("LevelStates", string.Join(",", ModeGroup[0].LevelStates));
        PlayerPrefs.SetString("LevelStars", string.Join(",", ModeGroup[0].LevelStars));
    }
}

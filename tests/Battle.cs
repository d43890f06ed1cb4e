/*
 * Shared helpers for every test. Start resets the save and the battle globals, Frames steps time,
 * and the rest find a child by path under a root to read its Text, press its Button or check
 * activeSelf.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Battle
{
    // A battle's start on an empty save.
    public static void Start()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        GameStatistics.ResetData();
        GlobalData.levelNum = 1;
        PlayerDataManager.GetInstance().P_gameData = new GameData();
        GuideManager.Instance();
    }

    public static void Frames(float seconds)
    {
        // The frame count is rounded, so 0.2 s runs 4 frames of 0.05 s and 0.25 s runs 5.
        for (int i = 0; i < System.Math.Round(seconds / 0.05f); i++)
            Time.RunFrame(0.05f);
    }

    public static GameObject Load(string view) => Object.Instantiate(Resources.Load(view)) as GameObject;
    public static string TextOf(GameObject root, string path) => root.transform.Find(path).GetComponent<Text>().text;
    public static void Click(GameObject root, string path) => root.transform.Find(path).GetComponent<Button>().onClick.Invoke();
    public static bool Shows(GameObject root, string path) => root.transform.Find(path).gameObject.activeSelf;
    /// <summary>
    /// PlayerPrefs.GetInt gives 0 for a key never set.
    /// </summary>
    public static int[] Saved(params string[] keys) => keys.Select(key => PlayerPrefs.GetInt(key)).ToArray();
}

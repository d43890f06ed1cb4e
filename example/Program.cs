using BehaviorDesigner.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does the engine's part: creates what a battle scene holds, runs frames, delivers the clicks,
// and prints what the scripts show.
class Program
{
    static void Main()
    {
        // The battle's start.
        GlobalData.levelNum = 1;
        // Both singletons register their event handlers in their constructors, so they are created
        // before any script can send GETPLAYERDATA, GUIDE_START or SENDGUIDEAWARD.
        PlayerDataManager.GetInstance();
        GuideManager.Instance();

        GameStatistics.addKillEnemyCount(4);
        GameStatistics.addHitHeadCount(2, 4);
        GameStatistics.setCostTime(95);
        GameStatistics.SetKillAllEnemy();
        Print("Kills {0}, headshots {1}; saved lifetime kills {2}", GameStatistics.GetKillEnemyCount(),
            GameStatistics.GetHitHeadCount(), PlayerDataManager.GetInstance().P_gameData.m_KillNum);
        Print("Level 1 pays {0} coins and {1} exp:", MissionInfo.GetMissonAward(1, 1), MissionInfo.GetMissonAward(1, 2));
        for (int i = 1; i <= 3; i++)
        {
            string mission = "obj_" + i;
            // Reads the mission's type and parameter from row "1" of the level table; for i = 2
            // these are the columns obj_2_type and obj_2_param.
            Print("  {0}: {1}", MissionInfo.GetMissionInfo(1, i), MissionInfo.isFinishMission(level.Instance().getIntById("1", mission + "_type"),
                level.Instance().getFloatById("1", mission + "_param")));
        }

        Transform row = Load("ui/ActivityItem");
        ActivityItem activity = row.GetComponent<ActivityItem>();
        activity.CreateAward(1);
        activity.UpdateUI((int)EN_ACTIVITYSTATE.Begin, 1);
        activity.UpdateTime(125.4f);
        // Instantiate appends "(Clone)" to each copy's name, so the award row is looked up as
        // awardItem(Clone).
        Print("Activity: award {0}; {1}", TextOf(row, "Grid/awardItem(Clone)/Text"), TextOf(row, "TimeText"));
        activity.UpdateUI((int)EN_ACTIVITYSTATE.CanGet, 1);
        Click(row, "UnGetButton");
        // PopUiManager's custom dialog is a clone named CustomDialog(Clone), and AddObjectManager
        // keeps object counts under "Object_" plus the id, hence these two lookups.
        Print("claimed: \"{0}\", {1} of object 1001", TextOf(GameObject.Find("CustomDialog(Clone)").transform, "Text"), PlayerPrefs.GetInt("Object_1001"));

        GameObject boss15 = new GameObject("boss15");
        EnemyModel model = boss15.AddComponent<EnemyModel>();
        boss15.AddComponent<Level15BoosAk>();
        // EnemyModel.Awake runs inside AddComponent and copies enemy_HP, still 0 then, into
        // Enemy_CurrentHp, so both HP values are set only after the components are added.
        model.enemy_HP = 1000;
        model.Enemy_CurrentHp = 400;
        Time.RunFrame(0.1f);
        PrintTip("Level 15 boss at 400 of 1000 HP");
        Print("last guide item {0}", GuideManager.Instance().getLastItemID());
        Object.Destroy(boss15);

        // The level 1 boss, with its tree's variables as its designer data would set them.
        BehaviorTree tree = new GameObject("boss").AddComponent<BehaviorTree>();
        tree.SetVariable("m_skillCdTime", new SharedFloatDic());
        tree.SetVariable("m_curSkillId", new SharedVariable<string>());
        tree.SetVariable("m_guidspecial", new SharedVariable<int>());
        // The tree was added first so that EnemyModel.Awake, run here, finds it with GetComponent.
        model = tree.gameObject.AddComponent<EnemyModel>();
        tree.gameObject.AddComponent<LevelBoosAk>().setBlood(30, 11);
        model.enemy_HP = 1000;
        model.enemy_type = 13;
        vp_GlobalEvent.Register(EventName.PLAYER_DOWN_ACTION, () => Print("PLAYER_DOWN_ACTION"));
        model.Enemy_CurrentHp = 250;
        // While a tip holds Time.timeScale at 0, a frame still runs Update but does not advance
        // Time.time.
        Time.RunFrame(0.1f);
        PrintTip("Level 1 boss at 250 HP");
        model.Enemy_CurrentHp = 90;
        Time.RunFrame(0.1f);
        Print("at 90 HP: {0}, skill {1}", model.State, ((SharedVariable<string>)tree.GetVariable("m_curSkillId")).Value);

        Transform joyStick = Load("battleui/JoyStick");
        joyStick.gameObject.name = "joyStickControl";
        new GameObject("skillGuide").AddComponent<Level3SkillGuid>();
        Transform bomb = joyStick.Find("bombSkill");
        vp_GlobalEvent<string>.Send(EventName.GUIDSKILL, "bombSkill");
        Print("GUIDSKILL: under {0}, \"{1}\", time scale {2}", bomb.parent.gameObject.name, TextOf(bomb.parent, "normalSmallBoard_4/boardText"), Time.timeScale);
        vp_GlobalEvent.Send(EventName.RELEASSKILL);
        Print("RELEASSKILL: under {0}, time scale {1}", bomb.parent.gameObject.name, Time.timeScale);

        Transform pop = Load("battleui/TextPop");
        pop.GetComponent<TextPopEffect>().ShowTextContent("Clear!");
        string shown = "";
        // At most 100 frames of 0.1 seconds, stopping early once something has loaded the Director
        // scene.
        for (int i = 0; i < 100 && SceneManager.GetActiveScene().name != "Director"; i++)
        {
            Time.RunFrame(0.1f);
            if (TextOf(pop, "Text") != shown)
                Print("Story: {0}", shown = TextOf(pop, "Text"));
        }
        // SaveManager builds a single mode, so index 0 holds all the level data.
        SaveManager.ModeData mode = SaveManager.Instance.ModeGroup[0];
        Print("scene {0}; level states {1}, stars {2}", SceneManager.GetActiveScene().name, string.Join(",", mode.LevelStates), string.Join(",", mode.LevelStars));
    }

    // Prints the tip and the time scale, then clicks the tip's button.
    static void PrintTip(string when)
    {
        Transform tip = GameObject.Find("TipCanvas(Clone)").transform;
        Print("{0}: \"{1}\", time scale {2}", when, TextOf(tip, "TipButton/systemBoard/boardText"), Time.timeScale);
        // The listener GuideManager added, EndGuide, sets the time scale back to 1 and destroys
        // the tip.
        Click(tip, "TipButton");
        Print("its button: time scale {0}", Time.timeScale);
    }

    static Transform Load(string view) => (Object.Instantiate(Resources.Load(view)) as GameObject).transform;
    static void Print(string format, params object[] args) => System.Console.WriteLine(format, args);
    static string TextOf(Transform root, string path) => root.Find(path).GetComponent<Text>().text;
    static void Click(Transform root, string path) => root.Find(path).GetComponent<Button>().onClick.Invoke();
}

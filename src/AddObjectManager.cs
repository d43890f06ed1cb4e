using UnityEngine;

public class AddObjectManager
{
    public static readonly AddObjectManager Instance = new AddObjectManager();

    // Adds the award to the player's saved amount of that object; from is where it came from
    // (11 is the online-reward activity).
    public void AddObjectByObjectInfo(GameDefine.ObjectInfo info, int from)
    {
        string key = "Object_" + info.id;
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + info.count);
    }
}

using UnityEngine;

public class PushManager
{
    public static readonly PushManager Instance = new PushManager();

    // Saves whether the shop shows its red point on that kind of item.
    public void ShowPoint(BuyManager.EN_KindType kind, bool show)
    {
        PlayerPrefs.SetInt("ShopPoint_" + (int)kind, show ? 1 : 0);
    }
}

/*
 * Shows one award as its id and count, such as "1001 x5".
 */
using UnityEngine;
using UnityEngine.UI;

public class AwardItem : MonoBehaviour
{
    public void UpdateUI(GameDefine.ObjectInfo info)
    {
        transform.Find("Text").GetComponent<Text>().text = info.id + " x" + info.count;
    }
}

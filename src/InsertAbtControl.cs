/*
 * A singleton holding one flag; CheckPlayIncent reports it, true unless changed.
 */
using UnityEngine;

// 激励视频开关
public class InsertAbtControl : MonoBehaviour
{
    public static InsertAbtControl Instance;
    public bool isPlayIncent = true;

    private void Awake()
    {
        Instance = this;
    }

    public bool CheckPlayIncent()
    {
        return isPlayIncent;
    }
}

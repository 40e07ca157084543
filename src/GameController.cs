using UnityEngine;

// 游戏控制
public class GameController : MonoBehaviour
{
    public static GameController Instance;
    public static EventDispatcher EventDispatcher = new EventDispatcher();
    public int isGuide;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Shows an ad button only while ads are allowed.
    /// </summary>
    public void AdObjActive(GameObject obj)
    {
        obj.SetActive(TJCfg.adOpen);
    }
}

/*
 * The main panel, which shows or hides its sign-in tip object.
 */
using UnityEngine;

// 主界面
public class MainPanel : BasePanel
{
    public GameObject qiandaoUnlockTip;// 签到提示

    public void UpdateQianDaoUnlockTip(bool isShow)
    {
        qiandaoUnlockTip.SetActive(isShow);
    }
}

/*
 * Runs a seven-day sign-in calendar that allows at most one claim per calendar day and pays
 * diamonds that rise with the day. Claimed days are kept as seven 0/1 flags, saved to PlayerPrefs
 * as a comma string together with the date of the last save. That saved date is what IsCanQianDao
 * compares against. qiandaoIndex points at the next day to claim and is rebuilt from the flags in
 * QianDaoInit. Awake loads the data and, one second later, opens the panel automatically when a
 * claim is due and GameController.isGuide is 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

// 签到
public class MrQianDao : MonoBehaviour
{
    public Transform qiandaoPanel;// 签到界面
    [HideInInspector]
    public string qiandaodataStr;// 签到数据
    private string qiandaoTimeStr;// 签到数据保存日期
    /// <summary>
    /// One flag per day, indexed 0 to 6. Its length of seven sets the loop bounds in save and load.
    /// </summary>
    public int[] qiandaodata = new int[7] { 0, 0, 0, 0, 0, 0, 0 };// 每日签到标记，1表示已签，0表示未签
    /// <summary>
    /// Next day to claim, from 0 to 7. The value 7 means the week is finished, and claim code
    /// guards it with &lt;= 6.
    /// </summary>
    private int qiandaoIndex = 0;// 当前签到联顺序
    /// <summary>
    /// Each array is indexed by day. qiandaoHadItems, qiandaoCoinItems and qiandaoUsableObjs should
    /// each hold at least seven entries to match qiandaodata.
    /// </summary>
    public GameObject[] qiandaoHadItems;// 签到每日已签
    public GameObject[] qiandaoCoinItems;// 签到每日钻石数量
    public GameObject[] qiandaoUsableObjs;// 签到每日可签图标
    public Transform qiandaoBg;
    public GameObject qiandaoDoubleBtn;
    private int tempMinute;
    private int tempSecond;
    /// <summary>
    /// A DOTween sequence used only to delay the automatic open by one second.
    /// </summary>
    private Sequence activeSequence;

    /// <summary>
    /// Init must run before ActiveQianDaoPanel so the delayed check sees the loaded date and index.
    /// </summary>
    private void Awake()
    {
        QianDaoInit();
        ActiveQianDaoPanel();
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// 打开签到界面
    /// </summary>
    public void QiandaoBtnClick()
    {
        SoundControl.Instance.PlaySoundUI("umenucl01");
        Debug.Log("屏蔽状态：" + TJCfg.adOpen);       
        GameController.Instance.AdObjActive(qiandaoDoubleBtn);
        Debug.Log("签到按钮");

        // The background starts at zero scale and grows with OutBack over 0.2 seconds.
        qiandaoBg.localScale = Vector3.zero;
        qiandaoPanel.gameObject.SetActive(true);
        qiandaoBg.DOScale(1.0f, 0.2f).SetEase(Ease.OutBack).OnComplete(() =>
        {
            // After the tween, only today's claimable marker is shown. Nothing is highlighted if
            // the week is done or today was already claimed.
            if (qiandaoIndex <= 6 && IsCanQianDao())
            {
                for (int i = 0; i < qiandaoUsableObjs.Length; i++) 
                {
                    if (i == qiandaoIndex)
                    {
                        qiandaoUsableObjs[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        qiandaoUsableObjs[i].gameObject.SetActive(false);
                    }
                }
                qiandaoUsableObjs[qiandaoIndex].gameObject.SetActive(true);
            }
        });
    }

    public void ActiveQianDaoPanel() //打开签到界面
    {
        Debug.Log("检测今天是否签到");
        // The one-second delay lets the main panel and GameController exist before they are used
        // in the callback.
        activeSequence = DOTween.Sequence();
        activeSequence.AppendInterval(1.0f);
        activeSequence.OnComplete(() =>
         {
             // The automatic open needs both a claim due today and isGuide equal to 1. Either way,
             // the main panel's sign-in tip is updated to match.
             if (IsCanQianDao() && GameController.Instance.isGuide == 1)
             {
                 QiandaoBtnClick();
                 ((MainPanel)UIManager.Instance.GetPanel(PanelType.MainPanel)).UpdateQianDaoUnlockTip(true);
             }
             else
             {
                 ((MainPanel)UIManager.Instance.GetPanel(PanelType.MainPanel)).UpdateQianDaoUnlockTip(false);
             }
         });
    }

    /// <summary>
    /// Same check as the delayed open but run at once, and nothing changes when a claim is not due.
    /// </summary>
    public void GuideActiveQianDao() //打开签到界面
    {
        if (IsCanQianDao() && GameController.Instance.isGuide == 1)
        {
            QiandaoBtnClick();
            ((MainPanel)UIManager.Instance.GetPanel(PanelType.MainPanel)).UpdateQianDaoUnlockTip(true);
        }
    }

    private IEnumerator OldActiveQianDaoPanel()
    {
        yield return new WaitForSeconds(1.0f);       
    }

    /// <summary>
    /// 关闭签到面板
    /// </summary>
    public void QianDaoCloseClick()
    {
        Debug.Log("关闭签到");
        qiandaoPanel.gameObject.SetActive(false);
    }

    public void QianDaoSingleBtnClick()
    {
        // The date check comes first, so a second claim on the same day only shows a toast.
        if (IsCanQianDao() == false)
        {
            MrAdManager.Instance.ShowTips("今天已签到");
            Debug.Log("今天已签到");
            return;
        }
        if (qiandaoIndex <= 6)
        {
            // Example: with qiandaoIndex 2, GetCoin gives 40 diamonds.
            GameData.Instance.diamondsNum += GetCoin(qiandaoIndex);
            GameController.EventDispatcher.DispatchEvent<double>("event_updatecoin", GameData.Instance.coinNum);
            CurrencyEffect.PlayEffect(CurrencyEffect.CurrencyType.diamond, 100, qiandaoHadItems[qiandaoIndex].transform.position);
            SoundControl.Instance.PlaySound("GetAward");
            qiandaoUsableObjs[qiandaoIndex].gameObject.SetActive(false);
            qiandaodata[qiandaoIndex] = 1;
            qiandaoHadItems[qiandaoIndex].SetActive(true);
            // Saving stamps today's date, which makes IsCanQianDao false until a later day.
            SaveQiandaoData();
            // Advanced after saving; QianDaoInit would rebuild the same value from the flags on
            // the next launch.
            qiandaoIndex++;
            ((MainPanel)UIManager.Instance.GetPanel(PanelType.MainPanel)).UpdateQianDaoUnlockTip(false);
            MrAdManager.Event("sign");
        }
    }

    public void QianDaoDoubleBtnClick()
    {
        if (IsCanQianDao() == false)
        {
            MrAdManager.Instance.ShowTips("今天已签到");
            Debug.Log("今天已签到");
            return;
        }
        Debug.Log("看广告获取");
        if (qiandaoIndex <= 6)
        {
            // The claim happens only on Android, inside the reward callback. iPhone does nothing
            // here.
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                    break;
                case RuntimePlatform.Android:
                    MrAdManager.Instance.ShowIncent(() => {
                        Debug.Log("双倍签到奖励");
                        // qiandaoIndex is read when the reward arrives, so it pays double the
                        // amount for whatever day is next at that moment.
                        GameData.Instance.diamondsNum += 2 * GetCoin(qiandaoIndex);
                        GameController.EventDispatcher.DispatchEvent<double>("event_updatecoin", GameData.Instance.coinNum);
                        CurrencyEffect.PlayEffect(CurrencyEffect.CurrencyType.diamond, 100, qiandaoHadItems[qiandaoIndex].transform.position);
                        SoundControl.Instance.PlaySound("GetAward");
                        qiandaoUsableObjs[qiandaoIndex].gameObject.SetActive(false);
                        qiandaodata[qiandaoIndex] = 1;
                        qiandaoHadItems[qiandaoIndex].SetActive(true);
                        SaveQiandaoData();
                        qiandaoIndex++;
                        ((MainPanel)UIManager.Instance.GetPanel(PanelType.MainPanel)).UpdateQianDaoUnlockTip(false);
                        MrAdManager.Event("adsign");
                    }, null, true);
                    break;
                // Other platforms, including the editor, grant at once without an ad. They add the
                // doubled amount to coinNum, not diamondsNum.
                default:
                    Debug.Log("编辑器双倍签到奖励");                                
                    GameData.Instance.coinNum += 2 * GetCoin(qiandaoIndex);
                    GameController.EventDispatcher.DispatchEvent<double>("event_updatecoin", GameData.Instance.coinNum);
                    qiandaoUsableObjs[qiandaoIndex].gameObject.SetActive(false);
                    qiandaodata[qiandaoIndex] = 1;
                    qiandaoHadItems[qiandaoIndex].SetActive(true);
                    SaveQiandaoData();
                    qiandaoIndex++;
                    ((MainPanel)UIManager.Instance.GetPanel(PanelType.MainPanel)).UpdateQianDaoUnlockTip(false);
                    break;
            }
        }
    }

    /// <summary>
    /// Marks a day as claimed without giving any reward.
    /// </summary>
    public void QianDaoItemClick(Transform btn)
    {
        if (IsCanQianDao() == false)
        {
            MrAdManager.Instance.ShowTips("今天已签到");
            Debug.Log("今天已签到");
            return;
        }
        // The button's name must be a 1-based day number. For example, "3" becomes index 2.
        int num = int.Parse(btn.name) - 1;
        if (qiandaodata[num] == 0)
        {
            // A later day can be marked only when the day before it is already claimed, while day
            // one can always be marked. qiandaoIndex then moves to the day after the one marked.
            if (num > 0)
            {
                if (qiandaodata[num - 1] != 0)
                {
                    qiandaoUsableObjs[num].gameObject.SetActive(false);
                    qiandaodata[num] = 1;
                    qiandaoHadItems[num].SetActive(true);
                    SaveQiandaoData();
                    qiandaoIndex = num + 1;
                }
            }
            else
            {
                qiandaoUsableObjs[num].gameObject.SetActive(false);
                qiandaodata[num] = 1;
                qiandaoHadItems[num].SetActive(true);
                SaveQiandaoData();
                qiandaoIndex = num + 1;
            }
        }
    }

    private int GetCoin(int id)
    {
        switch (id)
        {
            case 0:
                return 20;
            case 1:
                return 30;
            case 2:
                return 40;
            case 3:
                return 50;
            case 4:
                return 60;
            case 5:
                return 60;
            case 6:
                return 80;
            default:
                // Any index outside 0 to 6 pays nothing.
                return 0;
        }
    }
    #region 签到保存读取
    /// <summary>
    /// 判断是否可以签到
    /// </summary>
    /// <returns></returns>
    private bool IsCanQianDao()
    {
        // "-" means no claim was ever saved, so a claim is allowed.
        if (qiandaoTimeStr == "-")
        {
            return true;
        }

        // Checks the year, then the month, then the day of the current clock against the saved
        // parts. The first one that is greater allows a claim.
        string[] dayStr = qiandaoTimeStr.Split(',');

        int year = int.Parse(dayStr[0]);
        int month = int.Parse(dayStr[1]);
        int day = int.Parse(dayStr[2]);

        if (DateTime.Now.Year > year)
        {
            return true;
        }
        if (DateTime.Now.Month > month)
        {
            return true;
        }
        if (DateTime.Now.Day > day)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 保存签到数据
    /// </summary>
    private void SaveQiandaoData()
    {
        // Joins the flags with commas. For example, [1,1,0,0,0,0,0] becomes "1,1,0,0,0,0,0".
        qiandaodataStr = string.Empty;
        for (int i = 0; i < qiandaodata.Length; i++)
        {
            if (i != qiandaodata.Length - 1)
            {
                qiandaodataStr = qiandaodataStr + qiandaodata[i].ToString() + ",";
            }
            else
            {
                qiandaodataStr += qiandaodata[i].ToString();
            }
        }
        // Every save stamps the current date, and that stamp is what blocks a second claim the
        // same day.
        qiandaoTimeStr = DateTime.Now.Year.ToString() + "," + DateTime.Now.Month.ToString() + "," + DateTime.Now.Day.ToString();
        PlayerPrefs.SetString("QianDao", qiandaodataStr);
        PlayerPrefs.SetString("QianDaoTime", qiandaoTimeStr);
        // Writes the sign-in data to disk right away instead of waiting for PlayerPrefs to flush
        // later.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 签到初始化
    /// </summary>
    private void QianDaoInit()
    {
        // Only the "QianDao" key is checked. The date is read from "QianDaoTime" on the assumption
        // that both were saved together.
        if (PlayerPrefs.HasKey("QianDao"))
        {
            qiandaodataStr = PlayerPrefs.GetString("QianDao");
            qiandaoTimeStr = PlayerPrefs.GetString("QianDaoTime");
        }
        else
        {
            qiandaodataStr = "0,0,0,0,0,0,0";
            qiandaoTimeStr = "-";
        }

        // A fully claimed week is cleared on load, which starts a new cycle. The saved date is
        // kept, so the new cycle begins on a later day.
        if (qiandaodataStr == "1,1,1,1,1,1,1")
        {
            qiandaodataStr = "0,0,0,0,0,0,0";
        }

        // -1 marks that no claimed day has been found yet.
        qiandaoIndex = -1;

        string[] str = qiandaodataStr.Split(',');
        for (int i = 0; i < qiandaodata.Length; i++)
        {
            // The saved string must split into at least seven integers, or this line throws.
            qiandaodata[i] = int.Parse(str[i]);
            if (qiandaodata[i] == 0)
            {
                qiandaoHadItems[i].SetActive(false);
            }
            else
            {
                // qiandaoIndex ends at the highest claimed day. For example, "1,1,1,0,0,0,0"
                // leaves 2, which the step below turns into 3.
                qiandaoIndex = i;
                qiandaoHadItems[i].SetActive(true);
            }
        }
        if (qiandaoIndex == -1)
        {
            qiandaoIndex = 0;
        }
        else
        {
            qiandaoIndex++;
        }
    }
    #endregion
}

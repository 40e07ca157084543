/*
 * Runs the game's ad, rating prompt, redeem code, toast and analytics features from one scene
 * object, reachable through the static Instance set in Awake. Most ad and rating entry points
 * first check isOpenAd and do nothing when it is false. Rating prompts are spaced out with a saved
 * "year,month,day" string and a TodayIsComment flag, both in PlayerPrefs. Redeem codes are tracked
 * as a three-character string of 'n'/'y' flags under "REDEEM", one per code prefix. Rewards go
 * into GameData, and ShowTips is the shared toast used by this class and by MrQianDao.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using UnityEngine;
using UnityEngine.UI;

using TJSDK;
using TJ.DevKit;
using TJ.SDK.Ads;

// 广告管理器
public class MrAdManager : MonoBehaviour
{
    /// <summary>
    /// Turns the rating prompt on or off; EnableCommentPanel returns at once when this is false.
    /// </summary>
    public bool isOpenComment = true;

    public MrQianDao qiandaoScript;
    public Text tipsTxt;
    public static MrAdManager Instance;
    public RectTransform commitPanel;
    public RectTransform commitBg;
    /// <summary>
    /// Master switch for ads. When false, ShowInsert, ShowBanner, ShowHuTui, CommentToChannel and
    /// ShowIncent return early, and ShowIncent then calls neither callback.
    /// </summary>
    public bool isOpenAd = false;
    /// <summary>
    /// Raw flag string as loaded from PlayerPrefs. It holds one character per redeem code prefix,
    /// with 'n' for unused and 'y' for claimed.
    /// </summary>
    private string redeemFile = string.Empty;
    public RectTransform redeemPanel;
    public RectTransform redeemBg;
    public InputField redeemInput;
    /// <summary>
    /// Flag characters split out of redeemFile. RedeemCode reads and writes indexes 0 to 2, so the
    /// stored string needs at least three characters.
    /// </summary>
    private string[] redeemType;

    // 兑换码类型
    private int redeemRewardType;

    // 好评 小于一天不再弹出
    private string commentTime = "-";

    #region 广告控制
    /// <summary>
    /// Counts eligible EnableCommentPanel calls since the last prompt. It is held only in memory,
    /// so it starts again from zero on each launch.
    /// </summary>
    private int gameTimes = 0;

    // 横幅插屏
    private int insertGameTimes = 0;
    #endregion

    /// <summary>
    /// Instance is set here, so other scripts should not use MrAdManager.Instance before this Awake
    /// has run.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        if (PlayerPrefs.HasKey("REDEEM"))
        {
            redeemFile = PlayerPrefs.GetString("REDEEM");
        }
        else
        {
            // On first run there is no saved value, so all three codes start unclaimed.
            redeemFile = "nnn";
        }
        redeemType = new string[redeemFile.Length];
        for (int i = 0; i < redeemType.Length; i++)
        {
            redeemType[i] = redeemFile.Substring(i, 1);
        }

        // With no saved value this falls back to today's date, so the field's "-" default is
        // replaced by a date by the time Awake ends.
        commentTime = PlayerPrefs.GetString("CommentTime", DateTime.Now.Year.ToString() + "," + DateTime.Now.Month.ToString() + "," + DateTime.Now.Day.ToString());
        Debug.Log(TJSDKBase.Instance);
        Debug.Log(TJDK.GO);
    }

    // Start is called before the first frame update
    void Start()
    {
        // Thirty seconds after start, every wake-up ad manager gets a threshold of 5. DelayWakeUp
        // cancels this timer and sets the same value when its own timer ends.
        TimerManager.AddDelayTimer("DelayChangeWakeUp", 30.0f, (args) => {
            TJ.SDK.WakeUpAd.Manager[] pms = TJDK.GetComponentsWithInit<TJ.SDK.WakeUpAd.Manager>();
            foreach (var item in pms)
            {
                item.threshold = 5;
            }
        });
    }

    private void Update()
    {
    }

    #region 评论相关
    /// <summary>
    /// 主界面进行评论
    /// </summary>
    public void EnableCommentPanel()
    {
        // The prompt shows only when the SDK config allows ads, isOpenComment is on, isOpenAd is
        // on and IsCanComment agrees, checked in that order.
        if (TJCfg.adOpen == false) return;
        if(isOpenComment==false)
        {
            return;
        }
        if (isOpenAd == false)
        {
            return;
        }
        if (IsCanComment())
        {

            gameTimes += 1;

            Debug.Log("game times:" + gameTimes);

            // Every fourth eligible call opens the prompt and resets the count. For example, calls
            // 1 to 3 only count, and call 4 shows the panel.
            if (gameTimes >= 4)
            {
                CommitMainBtnClick();
                gameTimes = 0;
            }
        }
    }

    private void CommitMainBtnClick()
    {
        // The panel starts from zero scale so the OutBack tween can grow it to full size over 0.3
        // seconds.
        commitBg.localScale = Vector3.zero;
        commitPanel.gameObject.SetActive(true);
        commitBg.DOScale(1.0f, 0.3f).SetEase(Ease.OutBack).OnComplete(() => { });
    }

    public void CommitBtnClick()
    {
        SoundControl.Instance.PlaySoundUI("umenucl01");
        CommentToChannel();
    }

    /// <summary>
    /// Closing without rating still stamps today's date, so IsCanComment returns false for the rest
    /// of the day.
    /// </summary>
    public void CommitPanelCloseClick()
    {
        SoundControl.Instance.PlaySoundUI("umenucl01");
        commitBg.DOScale(0.0f, 0.3f).SetEase(Ease.InBack).OnComplete(() => { commitPanel.gameObject.SetActive(false); });
        RecordCommentTime();
    }

    /// <summary>
    /// Maps the SDK channel name to the matching store rating page. An unknown channel skips the
    /// rating call, but the rest of the method still runs.
    /// </summary>
    public void CommentToChannel()
    {
        if (isOpenAd == false) return;
        switch (TJApp.channel)
        {
            case "oppo":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.oppo);
                break;
            case "xiaomi":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.xiaomi);
                break;
            case "lenovo":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.lenovo);
                break;
            case "baidu":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.baidu);
                break;
            case "4399":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.m4399);
                break;
            case "vivo":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.vivo);
                break;
            case "qihoo360":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.qihoo);
                break;
            case "jiuyou":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.jiuyou);
                break;
            case "haoyou":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.haoyou);
                break;
            case "meizu":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.meizu);
                break;
            case "taptap":
                TJSDKBase.Instance.RateGame(BelviNia.Rate.RateApp.Channel.taptap);
                break;
            default:
                break;
        }
        Debug.Log("好评奖励 200金币 10生命");
        // The 5 diamonds are added on every call that gets past the isOpenAd check, whether or not
        // a rating call was made.
        GameData.Instance.diamondsNum += 5;
        ShowTips("恭喜获得5钻石");
        commitBg.DOScale(0.0f, 0.3f).SetEase(Ease.InBack).OnComplete(() => { commitPanel.gameObject.SetActive(false); });
        // Stamping the date here and on close keeps the prompt away until a later day.
        RecordCommentTime();
        GameController.EventDispatcher.DispatchEvent<double>("event_updatecoin", GameData.Instance.coinNum);
        CurrencyEffect.PlayEffect(CurrencyEffect.CurrencyType.diamond, 10, commitBg.position);
    }

    /// <summary>
    /// 记录二次弹出评论界面规定的时间
    /// </summary>
    public void RecordCommentTime()
    {
        // Stored as unpadded "year,month,day" text, which IsCanComment and SetHadActiveComment
        // split on commas and parse back.
        commentTime = DateTime.Now.Year.ToString() + "," + DateTime.Now.Month.ToString() + "," + DateTime.Now.Day.ToString();
        PlayerPrefs.SetString("CommentTime", commentTime);
        PlayerPrefs.SetInt("TodayIsComment", 1);
    }

    /// <summary>
    /// 当前是否可以评论
    /// </summary>
    /// <returns></returns>
    private bool IsCanComment()
    {
        // 0 默认 1 已打开过评论
        if (PlayerPrefs.GetInt("TodayIsComment", 0) == 0)
        {
            // The first time this runs, the flag is 0. The call stamps today's date, sets the flag
            // to 1 and answers false, so the earliest prompt comes on a later day.
            RecordCommentTime();
            return false;
        }
        if (commentTime == "-")
        {
            return false;
        }

        // Assumes a three-part comma string. Any other saved format would throw in int.Parse or in
        // the array index.
        string[] dayStr = commentTime.Split(',');

        int year = int.Parse(dayStr[0]);
        int month = int.Parse(dayStr[1]);
        int day = int.Parse(dayStr[2]);

        // Compares the year, then the month, then the day of the current clock with the saved
        // parts. The first one that is greater answers true, and if none is greater the prompt was
        // already handled today.
        if (System.DateTime.Now.Year > year)
        {
            return true;
        }
        if (System.DateTime.Now.Month > month)
        {
            return true;
        }
        if (System.DateTime.Now.Day > day)
        {
            return true;
        }

        Debug.Log("今天已弹出过评论");
        return false;
    }

    /// <summary>
    /// Recomputes TodayIsComment from the saved date. It writes 0 when there is no date or the date
    /// is before today by the same year/month/day checks, and 1 otherwise.
    /// </summary>
    private void SetHadActiveComment()
    {
        if (PlayerPrefs.HasKey("CommentTime"))
        {
            commentTime = PlayerPrefs.GetString("CommentTime");
        }
        else
        {
            commentTime = "-";
        }

        if (commentTime == "-")
        {
            PlayerPrefs.SetInt("TodayIsComment", 0);
            return;
        }

        string[] dayStr = commentTime.Split(',');

        int year = int.Parse(dayStr[0]);
        int month = int.Parse(dayStr[1]);
        int day = int.Parse(dayStr[2]);

        if (System.DateTime.Now.Year > year)
        {
            PlayerPrefs.SetInt("TodayIsComment", 0);
            return;
        }
        if (System.DateTime.Now.Month > month)
        {
            PlayerPrefs.SetInt("TodayIsComment", 0);
            return;
        }
        if (System.DateTime.Now.Day > day)
        {
            PlayerPrefs.SetInt("TodayIsComment", 0);
            return;
        }
        PlayerPrefs.SetInt("TodayIsComment", 1);
    }
    #endregion

    #region 兑换码
    public bool RedeemCode(string codeStr)
    {
        // A valid code is 11 characters: a 5-letter prefix followed by a 6-digit number.
        if (codeStr == string.Empty)
        {
            ShowTips("兑换码不能为空");
            return false;
        }
        if (codeStr.Length != 11)
        {
            ShowTips("无效的兑换码");
            return false;
        }

        // Example: "BQMPY000123" splits into "BQMPY" and "000123". The number parses to 123, which
        // is in range, so if flag 1 is still 'n' the player gets 10 diamonds.
        string zimuStr = codeStr.Substring(0, 5);
        string numStr = codeStr.Substring(5, 6);
        int num;
        // TryParse already fills num, so the Parse in the else branch gives the same value.
        if (int.TryParse(numStr, out num) == false)
        {
            ShowTips("无效的兑换码");
            return false;
        }
        else
        {
            num = int.Parse(numStr);
        }

        if (zimuStr == "AQMPY")
        {
            // A number outside 1 to 999999, such as "000000", skips this block and falls through
            // to the message at the end of the method.
            if (num >= 1 && num <= 999999)
            {
                // Each prefix can be claimed once per saved profile. After a claim its flag
                // becomes 'y' and later codes with that prefix are refused.
                if (redeemType[0] == "n")
                {
                    // 1 makes RedeemBtnClick play the coin effect, and 2 makes it play the diamond
                    // effect.
                    redeemRewardType = 1;
                    ShowTips("恭喜获得10K金币");
                    GameData.Instance.coinNum += 10000;
                    redeemType[0] = "y";
                    // Rebuilds the three-character flag string from all three slots and saves it
                    // at once.
                    PlayerPrefs.SetString("REDEEM", redeemType[0] + redeemType[1] + redeemType[2]);
                    return true;
                }
                else
                {
                    ShowTips("该兑换码已失效");
                    return false;
                }
            }
        }
        else if (zimuStr == "BQMPY")
        {
            if (num >= 1 && num <= 999999)
            {
                if (redeemType[1] == "n")
                {
                    redeemRewardType = 2;
                    ShowTips("恭喜获得10钻石");
                    GameData.Instance.diamondsNum += 10;
                    redeemType[1] = "y";
                    PlayerPrefs.SetString("REDEEM", redeemType[0] + redeemType[1] + redeemType[2]);
                    return true;
                }
                else
                {
                    ShowTips("该兑换码已失效");
                    return false;
                }
            }
        }
        else if (zimuStr == "CQMPY")
        {
            if (num >= 1 && num <= 999999)
            {                                
                if (redeemType[2] == "n")
                {
                    redeemRewardType = 2;
                    ShowTips("恭喜获得20钻石");
                    GameData.Instance.diamondsNum += 20;
                    redeemType[2] = "y";
                    PlayerPrefs.SetString("REDEEM", redeemType[0] + redeemType[1] + redeemType[2]);
                    return true;
                }
                else
                {
                    ShowTips("该兑换码已失效");
                    return false;
                }
            }
        }
        else
        {
            ShowTips("无效的兑换码");
            return false;
        }

        // Reached when a known prefix has an out-of-range number.
        ShowTips("无效的兑换码");
        return false;
    }

    /// <summary>
    /// Clears the input field and grows the panel from zero scale over 0.2 seconds.
    /// </summary>
    public void RedeemOpenBtnClick()
    {
        SoundControl.Instance.PlaySoundUI("umenucl01");
        redeemInput.text = string.Empty;
        redeemBg.localScale = Vector3.zero;
        redeemPanel.gameObject.SetActive(true);
        redeemBg.DOScale(1.0f, 0.2f).SetEase(Ease.OutBack).OnComplete(() => { });
    }

    public void RedeemBtnClick()
    {
        SoundControl.Instance.PlaySoundUI("umenucl01");

        if (RedeemCode(redeemInput.text))
        {
            // RedeemCode sets redeemRewardType only on success, so the value is read only when it
            // has just been set.
            if (redeemRewardType == 1)
            {
                CurrencyEffect.PlayEffect(CurrencyEffect.CurrencyType.coin, 100, redeemBg.position);
            }
            else
            {
                CurrencyEffect.PlayEffect(CurrencyEffect.CurrencyType.diamond, 100, redeemBg.position);
            }
        }
    }

    public void RedeemPanelCloseClick()
    {
        SoundControl.Instance.PlaySoundUI("umenucl01");
        redeemBg.DOScale(0.0f, 0.2f).SetEase(Ease.InBack).OnComplete(() => { redeemPanel.gameObject.SetActive(false); });
    }
    #endregion

    #region 广告
    /// <summary>
    /// 展示插屏
    /// </summary>
    public void ShowInsert()
    {
        if (isOpenAd == false)
        {
            return;
        }
        // Shows an interstitial with default parameters and no callbacks.
        TJAds.ShowNormal(new TJAds.Param());
    }

    // 打开横幅
    public void ShowBanner()
    {
        if (isOpenAd == false)
        {
            return;
        }
        // Always places the banner at the top.
        IeShowBanner();
        Debug.Log("打开横幅");
    }

    /// <summary>
    /// Removes the banner even when isOpenAd is false. ShowIncent relies on this before it plays a
    /// video.
    /// </summary>
    public void CloseBanner()
    {
        Debug.Log("关闭横幅");
        TJAds.RemoveBanner();
    }

    private BelviNia.TJAndroid.TJMiniAd.TJDataItem iconDataItem;
    public Image hutuiImg;
    private Coroutine bannerCoroutine;
    private void IeShowBanner()
    {
        TJAds.ShowBanner(new TJAds.Param() { place = TJAds.Place.BANNER_TOP });
    }


    /// <summary>
    /// 延时唤醒互推
    /// </summary>
    public void WaitTimeToActiveHuTui()
    {
        // The coroutine belongs to this MonoBehaviour, so it stops if this object is disabled or
        // destroyed during the 3-second wait.
        StartCoroutine(HuTuiWaitTime());
    }

    private IEnumerator HuTuiWaitTime()
    {
        yield return new WaitForSeconds(3);
        ActiveHuTui();
    }

    public void ActiveHuTui()
    {
        ShowHuTui();
    }

    public void ShowHuTui()
    {
        if (isOpenAd == false)
        {
            return;
        }
        // The cross-promotion image only shows when ads are on, but CloseHuTui hides it
        // regardless.
        hutuiImg.gameObject.SetActive(true);
    }

    public void CloseHuTui()
    {
        hutuiImg.gameObject.SetActive(false);
    }
    #endregion

    #region 数据上报
    // 数据上报
    public static void LevelStart(string level_id)
    {
        // Forwards the level id to the SDK's level analytics. LevelFinish and LevelFail do the
        // same for their events.
        TJ.DevKit.TJGsa.LevelStart(
            new TJ.DevKit.TJGsa.Param()
            {
                id = level_id
            }
        );
    }

    public static void LevelFinish(string level_id)
    {
        TJ.DevKit.TJGsa.LevelFinish(
            new TJ.DevKit.TJGsa.Param()
            {
                id = level_id
            }
        );
    }

    public static void LevelFail(string level_id)
    {
        TJ.DevKit.TJGsa.LevelFail(
            new TJ.DevKit.TJGsa.Param()
            {
                id = level_id
            }
        );
    }

    /// <summary>
    /// 事件统计
    /// </summary>
    /// <param name="id">事件ID</param>
    /// <param name="dic">自定义参数名称</param>
    /// <param name="value">自定义参数值</param>
    public static void Event(string id, string dic = "", string value = "")
    {
        TJGsa.Param p = new TJGsa.Param();
        p.id = id;
        // An empty dic sends the event with no custom parameter, and value is then ignored.
        if (dic != string.Empty)
        {
            p.dic[dic] = value;
        }
        TJGsa.Event(p);
    }
    #endregion

    #region 提示面板

    /// <summary>
    /// Built once and kept alive with autokill off, so later toasts restart the same sequence
    /// rather than building a new one.
    /// </summary>
    private Sequence tipsSequence;

    public void ShowTips(string content)
    {
        // A toast that arrives while another is still showing or fading is dropped, not queued.
        if (tipsSequence != null && tipsSequence.IsPlaying())
            return;
        tipsTxt.text = content;
        tipsTxt.gameObject.SetActive(true);
        // Resets alpha to full, because the previous run of the sequence faded it to zero.
        tipsTxt.color = new Color32(255, 255, 255, 255);
        if (tipsSequence == null)
        {
            tipsSequence = DOTween.Sequence();
            tipsSequence.SetAutoKill(false);
            tipsSequence.AppendInterval(1.0f);
            // The text stays visible for 1 second, fades out over 1 second, and is then hidden.
            tipsSequence.Append(tipsTxt.DOFade(0.0f, 1.0f).OnComplete(() => { tipsTxt.gameObject.SetActive(false); }));
        }
        tipsSequence.Restart();
    }
    #endregion

    #region 硬币粒子特效
    public ParticleSystem coinEffect;

    public void PlayerCoinEffect()
    {
        SoundControl.Instance.PlaySoundUI("umenucl01");
        coinEffect.Play();
    }
    #endregion

    #region 激励视频
    /// <summary>
    /// 激励广告
    /// </summary>
    /// <param name="act"></param>
    /// <param name="actfail"></param>
    /// <param name="forceExtra"></param>
    public void ShowIncent(Action act = null, Action actfail = null, bool forceExtra = true)
    {
        // The banner is removed first, even when ads are off and the method returns without a
        // reward.
        CloseBanner();

        if (isOpenAd == false)
        {
            return;
        }

        // When the A/B control allows a rewarded video, one is shown. Otherwise a rewarded
        // interstitial is tried first, and a rewarded video is the fallback if no interstitial is
        // available.
        if (InsertAbtControl.Instance.CheckPlayIncent())
        {
            // 有激励
            TJAds.Param p = new TJAds.Param();
            // extraAd ends up equal to forceExtra.
            if (forceExtra == false)
            {
                p.extraAd = false;
            }
            else
            {
                p.extraAd = true;
            }

            Debug.Log("--------插屏状态：" + TJApp.channel + "----" + p.extraAd + "ForceExtra:" + forceExtra);
            // On a granted reward, the caller's action runs first, and then the mission event is
            // sent with the value 2.
            p.cbi.Add(TJ.DevKit.EventType.发放奖励, () =>
            {
                if (act != null)
                {
                    act();
                }
                GameController.EventDispatcher.DispatchEvent<int>("event_updatemission", 2);
            });
            p.cbi.Add(TJ.DevKit.EventType.没有广告, () =>
            {
                if (actfail != null)
                {
                    actfail();
                }
                Debug.Log("没有广告");
                TJSDKBase.Instance.ShowToast("暂无广告，请稍后尝试");
            });
            // Puts timeScale back to 1 when the ad closes.
            p.cbi.Add(TJ.DevKit.EventType.关闭, () =>
            {
                Time.timeScale = 1.0f;
            });
            TJAds.ShowReward(p);
        }
        else
        {
            // 无激励 播放插屏有奖
            TJAds.Param p = new TJAds.Param();
            p.extraAd = true;
            // In this branch the reward is given when the interstitial is shown, not when it
            // finishes.
            p.cbi.Add(TJ.DevKit.EventType.曝光, () =>
            {
                if (act != null)
                {
                    act();
                }
                GameController.EventDispatcher.DispatchEvent<int>("event_updatemission", 2);
            });
            // With no interstitial available, a rewarded video is requested with the same
            // callbacks as the first branch. actfail runs only if that video is also unavailable.
            p.cbi.Add(TJ.DevKit.EventType.没有广告, () =>
            {
                TJAds.Param p2 = new TJAds.Param();
                if (forceExtra == false)
                {
                    p2.extraAd = false;
                }
                else
                {
                    p2.extraAd = true;
                }

                Debug.Log("--------插屏状态：" + TJApp.channel + "----" + p2.extraAd + "ForceExtra:" + forceExtra);
                p2.cbi.Add(TJ.DevKit.EventType.发放奖励, () =>
                {
                    if (act != null)
                    {
                        act();
                    }
                    GameController.EventDispatcher.DispatchEvent<int>("event_updatemission", 2);
                });
                p2.cbi.Add(TJ.DevKit.EventType.没有广告, () =>
                {
                    if (actfail != null)
                    {
                        actfail();
                    }
                    Debug.Log("没有广告");
                    TJSDKBase.Instance.ShowToast("暂无广告，请稍后尝试");
                });
                p2.cbi.Add(TJ.DevKit.EventType.关闭, () =>
                {
                    Time.timeScale = 1.0f;
                });
                TJAds.ShowReward(p2);
            });
            p.cbi.Add(TJ.DevKit.EventType.关闭, () =>
            {
                Time.timeScale = 1.0f;
                // After the rewarded interstitial closes, a plain interstitial with no callbacks
                // is shown 0.2 seconds later.
                TimerManager.AddDelayTimer("delayShowNormal", 0.2f, (args) => {
                    TJAds.ShowNormal();
                });
            });
            TJAds.ShowNormal(p);
        }
    }
    #endregion

    /// <summary>
    /// Raises the wake-up ad threshold to 60 for 60 seconds, then sets it back to 5.
    /// </summary>
    public void DelayWakeUp()
    {
        // Destroys both named timers first, so a pending reset from Start or from an earlier call
        // cannot lower the threshold early. Repeated calls restart the 60-second window.
        TimerManager.Destroy("ChangeWakeUpTime");
        TimerManager.Destroy("DelayChangeWakeUp");

        TJ.SDK.WakeUpAd.Manager[] pms = TJDK.GetComponentsWithInit<TJ.SDK.WakeUpAd.Manager>();
        foreach (var item in pms)
        {
            item.threshold = 60;
        }

        TimerManager.AddDelayTimer("ChangeWakeUpTime", 60.0f, (args) => {
            TJ.SDK.WakeUpAd.Manager[] pms2 = TJDK.GetComponentsWithInit<TJ.SDK.WakeUpAd.Manager>();
            foreach (var item in pms2)
            {
                item.threshold = 5;
            }

            Debug.Log("恢复唤醒广告时间");
        });
    }
}

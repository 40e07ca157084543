using System;
using System.Linq;
using TJ.SDK.Ads;
using UnityEngine;
using Xunit;

public class MrAdManagerTests : SceneTest
{
    private MrAdManager ad;

    public MrAdManagerTests()
    {
        ad = Load().adManager;
    }

    // Waits out any tip still playing, so the next tip shows.
    private string Redeem(string code)
    {
        // 135 frames, about 2.11 s; the tip test expects a tip to be hidden by then.
        EngineHost.Run(2.1f);
        ad.RedeemCode(code);
        return ad.tipsTxt.text;
    }

    // A scene in which the rating prompt was last recorded a day before.
    private void LoadRatingDue()
    {
        PlayerPrefs.SetInt("TodayIsComment", 1);
        PlayerPrefs.SetString("CommentTime", Day(1));
        ad = Load().adManager;
    }

    private void Play(int times)
    {
        for (int i = 0; i < times; i++)
        {
            ad.EnableCommentPanel();
        }
    }

    [Fact]
    public void RatingPromptOpensOnTheFourthPlayAndPays()
    {
        LoadRatingDue();
        Play(3);
        Assert.False(ad.commitPanel.gameObject.activeSelf);
        ad.EnableCommentPanel();
        Assert.True(ad.commitPanel.gameObject.activeSelf);
        ad.CommitBtnClick();
        // Run(0.4f) is 26 frames, about 0.41 s, by which the panel must have closed; committing
        // should pay 5 diamonds, call RateGame for the taptap channel and stamp today in
        // CommentTime.
        EngineHost.Run(0.4f);
        Assert.False(ad.commitPanel.gameObject.activeSelf);
        Assert.Equal(5, scene.gameData.diamondsNum);
        Assert.Contains("TJSDKBase.RateGame taptap", output.ToString());
        Assert.Equal(Day(0), PlayerPrefs.GetString("CommentTime"));
    }

    [Fact]
    public void RatingPromptNeverOnTheFirstDayNorTwiceADay()
    {
        // Without the prefs that LoadRatingDue sets, four plays should open nothing and only set
        // TodayIsComment to 1.
        Play(4);
        Assert.False(ad.commitPanel.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("TodayIsComment"));

        LoadRatingDue();
        // Closing the prompt before any play is expected to count as today's prompt: CommentTime
        // becomes today and four plays then open nothing.
        ad.CommitPanelCloseClick();
        Play(4);
        Assert.False(ad.commitPanel.gameObject.activeSelf);
        Assert.Equal(Day(0), PlayerPrefs.GetString("CommentTime"));
    }

    [Fact]
    public void EachRedeemPrefixPaysOnce()
    {
        foreach (string code in new[] { "AQMPY000001", "BQMPY123456", "CQMPY999999" })
        {
            EngineHost.Run(2.1f);
            ad.redeemInput.text = code;
            ad.RedeemBtnClick();
        }
        Assert.Equal(10000, scene.gameData.coinNum);
        Assert.Equal(30, scene.gameData.diamondsNum);
        Assert.Equal(100, scene.currencyEffect.coinEffect.particleCount);
        Assert.Equal(200, scene.currencyEffect.diamondEffect.particleCount);
        Assert.Equal("yyy", PlayerPrefs.GetString("REDEEM"));
    }

    [Fact]
    public void RedeemCodeChecks()
    {
        // The messages read: the code can't be empty, the code is invalid, and (below) this code
        // is no longer valid.
        Assert.Equal("兑换码不能为空", Redeem(""));
        // Ten characters, a letter in place of the last digit, C with six zeros and an unknown D
        // prefix are each rejected.
        Assert.Equal("无效的兑换码", Redeem("AQMPY00001"));
        Assert.Equal("无效的兑换码", Redeem("AQMPY00000x"));
        Assert.Equal("无效的兑换码", Redeem("CQMPY000000"));
        Assert.Equal("无效的兑换码", Redeem("DQMPY000001"));
        foreach (string code in new[] { "AQMPY000001", "BQMPY000001", "CQMPY000001" })
        {
            Redeem(code);
            Assert.Equal("该兑换码已失效", Redeem(code));
        }
        // 30 diamonds, the same as when each code is used once, so a second use pays nothing.
        Assert.Equal(30, scene.gameData.diamondsNum);
    }

    [Fact]
    public void InsertAndBannerReachTheSdk()
    {
        ad.ShowInsert();
        ad.ShowBanner();
        ad.CloseBanner();
        // The two Chinese lines read banner opened and banner closed; removing carriage returns
        // lets the match hold whichever newline Console.WriteLine writes.
        Assert.Contains("TJAds.ShowNormal extraAd=False\nTJAds.ShowBanner BANNER_TOP\n打开横幅\n关闭横幅\nTJAds.RemoveBanner", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void RewardedVideoPaysAndSendsTheMissionEvent()
    {
        int missions = 0;
        bool paid = false;
        GameController.EventDispatcher.AddEventListener<int>("event_updatemission", m => missions += m);
        // Time is frozen first, so the test can see ShowIncent leave timeScale at 1; the reward
        // and a mission event worth 2 are expected before any frame runs.
        Time.timeScale = 0;
        ad.ShowIncent(() => paid = true);
        Assert.True(paid);
        Assert.Equal(2, missions);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("TJAds.ShowReward extraAd=True", output.ToString());
    }

    [Fact]
    public void RewardFallsBackFromInterstitialToVideoToFailure()
    {
        int paid = 0, failed = 0;
        // With isPlayIncent off, the reward comes from an interstitial: it is paid at once, and
        // two ShowNormal lines appear within 0.25 s.
        scene.insertAbtControl.isPlayIncent = false;
        ad.ShowIncent(() => paid++, () => failed++);
        Assert.Equal(1, paid);
        EngineHost.Run(0.25f);
        Assert.Equal(2, output.ToString().Split("TJAds.ShowNormal").Length - 1);
        Assert.DoesNotContain("ShowReward", output.ToString());

        // Each flag removes one kind of ad, so the reward first falls back to video, then to the
        // failure callback and a toast saying no ad is available and to try later.
        TJAds.noNormalAd = true;
        ad.ShowIncent(() => paid++, () => failed++);
        Assert.Equal(2, paid);
        Assert.Contains("TJAds.ShowReward", output.ToString());

        TJAds.noRewardAd = true;
        ad.ShowIncent(() => paid++, () => failed++);
        Assert.Equal(2, paid);
        Assert.Equal(1, failed);
        Assert.Contains("TJSDKBase.ShowToast 暂无广告，请稍后尝试", output.ToString());
    }

    [Fact]
    public void AdGatesHoldBackAds()
    {
        ad.isOpenAd = false;
        bool paid = false;
        ad.ShowInsert();
        ad.ShowBanner();
        ad.ShowIncent(() => paid = true);
        ad.ShowHuTui();
        // With isOpenAd off nothing is shown or paid, though the banner is still removed.
        Assert.False(paid || ad.hutuiImg.gameObject.activeSelf);
        Assert.DoesNotContain("TJAds.Show", output.ToString());
        Assert.Contains("TJAds.RemoveBanner", output.ToString());

        // TJCfg.adOpen off should also keep qiandaoDoubleBtn hidden and the rating prompt shut.
        TJCfg.adOpen = false;
        scene.qianDao.QiandaoBtnClick();
        Assert.False(scene.qianDao.qiandaoDoubleBtn.activeSelf);
        LoadRatingDue();
        Play(4);
        Assert.False(ad.commitPanel.gameObject.activeSelf);
    }

    [Fact]
    public void WakeUpThresholdsFollowStartAndDelayWakeUp()
    {
        TJ.SDK.WakeUpAd.Manager manager = TJSDK.TJDK.GO.GetComponent<TJ.SDK.WakeUpAd.Manager>();
        // Run(29.5f) is exactly 1888 frames, since 1/64 s adds up exactly; the threshold should
        // turn 5 between 29.5 s and about 30.11 s.
        EngineHost.Run(29.5f);
        Assert.NotEqual(5, manager.threshold);
        EngineHost.Run(0.6f);
        Assert.Equal(5, manager.threshold);
        // DelayWakeUp should hold the threshold at 60 for at least 59.5 s and drop it back to 5 by
        // about 60.11 s.
        ad.DelayWakeUp();
        EngineHost.Run(59.5f);
        Assert.Equal(60, manager.threshold);
        EngineHost.Run(0.6f);
        Assert.Equal(5, manager.threshold);
    }

    [Fact]
    public void AnalyticsGetTheirValues()
    {
        MrAdManager.LevelStart("3");
        MrAdManager.LevelFinish("3");
        MrAdManager.LevelFail("4");
        MrAdManager.Event("shop", "item", "sword");
        MrAdManager.Event("sign");
        // TJGsa's Param prints its id and then each key=value pair after a space, so an Event with
        // one pair gives shop item=sword and an Event with none gives sign alone.
        Assert.Contains("TJGsa.LevelStart 3\nTJGsa.LevelFinish 3\nTJGsa.LevelFail 4\nTJGsa.Event shop item=sword\nTJGsa.Event sign\n", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void TipShowsFadesAndHidesAndDropsASecondTip()
    {
        ad.ShowTips("one");
        // Sent while the first tip shows, this tip is expected to be dropped.
        ad.ShowTips("two");
        Assert.True(ad.tipsTxt.gameObject.activeSelf);
        Assert.Equal("one", ad.tipsTxt.text);
        EngineHost.Run(1.5f);
        // At about 1.5 s the tip is mid-fade, with its alpha strictly inside 0.05 to 0.95; by
        // about 2.11 s it is hidden.
        Assert.InRange(ad.tipsTxt.color.a, 0.05f, 0.95f);
        EngineHost.Run(0.6f);
        Assert.False(ad.tipsTxt.gameObject.activeSelf);
        ad.ShowTips("three");
        // A new tip starts again at full alpha.
        Assert.Equal(1, ad.tipsTxt.color.a);
        Assert.True(ad.tipsTxt.gameObject.activeSelf);
    }

    [Fact]
    public void CoinEffectPlays()
    {
        ad.PlayerCoinEffect();
        Assert.True(ad.coinEffect.isPlaying);
    }

    [Fact]
    public void CrossPromotionShowsAfterThreeSecondsAndCloses()
    {
        ad.WaitTimeToActiveHuTui();
        // 186 frames, about 2.91 s, is too early; 13 more frames, about 3.11 s in all, must show
        // the image.
        EngineHost.Run(2.9f);
        Assert.False(ad.hutuiImg.gameObject.activeSelf);
        EngineHost.Run(0.2f);
        Assert.True(ad.hutuiImg.gameObject.activeSelf);
        ad.CloseHuTui();
        Assert.False(ad.hutuiImg.gameObject.activeSelf);
    }
}

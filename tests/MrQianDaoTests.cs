/*
 * Drives the daily sign-in component through a freshly loaded scene and checks its panel, its
 * seven day flags and its payouts. Each test saves the comma-separated flags and the last sign-in
 * date with Saved, then calls Load so the new scene reads them. EngineHost.Run advances engine
 * time wherever the panel opens on a delay. Day(1) is a date a year back, so it never counts as
 * today, while Day(0) is today.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MrQianDaoTests : SceneTest
{
    private int Usable()
    {
        // Gives the zero-based index of the first active usable marker, or -1 if none is active,
        // so 2 means the third day is the one to claim.
        return Array.FindIndex(scene.qianDao.qiandaoUsableObjs, o => o.activeSelf);
    }

    /// <summary>
    /// Must run before Load, since the scene is built after the prefs are saved.
    /// </summary>
    private void Saved(string flags, string day)
    {
        PlayerPrefs.SetString("QianDao", flags);
        PlayerPrefs.SetString("QianDaoTime", day);
    }

    [Fact]
    public void SavedFlagsGiveTheNextDayAndThePanelOpensAfterOneSecond()
    {
        Saved("1,1,0,0,0,0,0", Day(1));
        Load();
        // 0.9 s keeps the panel shut and 1.3 s in total opens it, bracketing the one-second delay.
        EngineHost.Run(0.9f);
        Assert.False(scene.qianDao.qiandaoPanel.gameObject.activeSelf);
        EngineHost.Run(0.4f);
        Assert.True(scene.qianDao.qiandaoPanel.gameObject.activeSelf);
        Assert.True(scene.mainPanel.qiandaoUnlockTip.activeSelf);
        // Two days are marked, so the third, index 2, is next.
        Assert.Equal(2, Usable());
        Assert.Equal(new[] { true, true, false, false, false, false, false }, scene.qianDao.qiandaoHadItems.Select(o => o.activeSelf));
    }

    [Theory]
    [InlineData("0,0,0,0,0,0,0")]
    [InlineData("1,1,1,1,1,1,1")]
    public void NoneOrAFullWeekSavedStartsAtDayOne(string flags)
    {
        Saved(flags, Day(1));
        Load();
        EngineHost.Run(1.3f);
        Assert.Equal(0, Usable());
        // Both an empty week and a finished one reset all seven flags to zero.
        Assert.Equal(0, scene.qianDao.qiandaodata.Sum());
    }

    [Fact]
    public void SignInTodayRefusesAndDoesNotOpen()
    {
        Saved("1,0,0,0,0,0,0", Day(0));
        Load();
        EngineHost.Run(1.5f);
        Assert.False(scene.qianDao.qiandaoPanel.gameObject.activeSelf);
        Assert.False(scene.mainPanel.qiandaoUnlockTip.activeSelf);
        // Even a direct call to GuideActiveQianDao opens nothing once today is signed.
        scene.qianDao.GuideActiveQianDao();
        Assert.False(scene.qianDao.qiandaoPanel.gameObject.activeSelf);
    }

    [Fact]
    public void PanelOpensAndCloses()
    {
        Load().qianDao.QiandaoBtnClick();
        Assert.True(scene.qianDao.qiandaoPanel.gameObject.activeSelf);
        Assert.True(scene.qianDao.qiandaoDoubleBtn.activeSelf);
        EngineHost.Run(0.25f);
        Assert.Equal(Vector3.one, scene.qianDao.qiandaoBg.localScale);
        Assert.Equal(0, Usable());
        scene.qianDao.QianDaoCloseClick();
        Assert.False(scene.qianDao.qiandaoPanel.gameObject.activeSelf);
    }

    [Fact]
    public void SingleClaimPaysTheDayOnceAndSaves()
    {
        Saved("1,1,1,0,0,0,0", Day(1));
        Load().qianDao.QianDaoSingleBtnClick();
        Assert.Equal(50, scene.gameData.diamondsNum);
        // Day four pays 50 diamonds, and the effect shows twice that many particles.
        Assert.Equal(100, scene.currencyEffect.diamondEffect.particleCount);
        Assert.Equal("1,1,1,1,0,0,0", PlayerPrefs.GetString("QianDao"));
        Assert.Equal(Day(0), PlayerPrefs.GetString("QianDaoTime"));
        scene.qianDao.QianDaoSingleBtnClick();
        Assert.Equal(50, scene.gameData.diamondsNum);
        Assert.Equal("今天已签到", scene.adManager.tipsTxt.text);
        // Past midnight, with the game still running, the next day is paid.
        typeof(MrQianDao).GetField("qiandaoTimeStr", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(scene.qianDao, Day(1));
        scene.qianDao.QianDaoSingleBtnClick();
        // Day five adds 60, taking the total from 50 to 110.
        Assert.Equal(110, scene.gameData.diamondsNum);
        Assert.Equal("1,1,1,1,1,0,0", PlayerPrefs.GetString("QianDao"));
    }

    [Fact]
    public void DoubleClaimDependsOnPlatform()
    {
        Application.platform = RuntimePlatform.Android;
        Load().qianDao.QianDaoDoubleBtnClick();
        // On Android the double claim shows a reward ad and pays 40 diamonds for day one.
        Assert.Equal(40, scene.gameData.diamondsNum);
        Assert.Contains("TJAds.ShowReward", output.ToString());
        Assert.Equal("1,0,0,0,0,0,0", PlayerPrefs.GetString("QianDao"));

        // Reset clears the prefs and sets the platform to Linux, where the same claim pays 40
        // coins instead.
        Reset();
        Load().qianDao.QianDaoDoubleBtnClick();
        Assert.Equal(40, scene.gameData.coinNum);
        Assert.Equal(0, scene.gameData.diamondsNum);

        Reset();
        Application.platform = RuntimePlatform.IPhonePlayer;
        Load().qianDao.QianDaoDoubleBtnClick();
        // On iPhone nothing is paid and no flags are saved.
        Assert.Equal(0, scene.gameData.coinNum + scene.gameData.diamondsNum);
        Assert.False(PlayerPrefs.HasKey("QianDao"));
    }

    [Fact]
    public void ItemClickMarksADayOnlyAfterTheDayBefore()
    {
        Load().qianDao.QianDaoItemClick(scene.qianDao.qiandaoBg.Find("2"));
        // Day two cannot be marked before day one, so nothing is saved.
        Assert.False(PlayerPrefs.HasKey("QianDao"));
        scene.qianDao.QianDaoItemClick(scene.qianDao.qiandaoBg.Find("1"));
        Assert.Equal("1,0,0,0,0,0,0", PlayerPrefs.GetString("QianDao"));
        Assert.True(scene.qianDao.qiandaoHadItems[0].activeSelf);
        // Marking a day this way pays nothing.
        Assert.Equal(0, scene.gameData.diamondsNum);
    }
}

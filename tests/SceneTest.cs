using System;
using System.IO;
using TJ.SDK.Ads;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean engine and clean PlayerPrefs, with the SDK's lines captured.
public abstract class SceneTest
{
    protected StringWriter output = new StringWriter();
    protected GameScene scene;

    protected SceneTest()
    {
        Console.SetOut(output);
        Reset();
    }

    protected void Reset()
    {
        PlayerPrefs.DeleteAll();
        Application.platform = RuntimePlatform.LinuxPlayer;
        TJCfg.adOpen = true;
        TJAds.noNormalAd = false;
        TJAds.noRewardAd = false;
    }

    // A new scene, loaded after the prefs the test saved.
    protected GameScene Load()
    {
        EngineHost.Reset();
        scene = new GameScene();
        EngineHost.Frame();
        return scene;
    }

    protected static string Day(int yearsBack)
    {
        return (DateTime.Now.Year - yearsBack) + "," + DateTime.Now.Month + "," + DateTime.Now.Day;
    }
}

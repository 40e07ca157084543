/*
 * Builds the scene once, then reads commands from standard input until end of input or "quit", and
 * runs one engine frame after each line. The frame runs even when the line is blank or its command
 * throws, because exceptions are caught and only their message is printed. Run splits a line into
 * words: the first picks the call, and the second, when present, is the argument. PrintState
 * writes one summary line per area, read only from the objects' current state. The "android" and
 * "iphone" arguments set Application.platform before the scene exists.
 */
using System;
using System.Linq;
using TJSDK;
using UnityEngine;

// The host's part: builds the scene, then turns typed commands into the calls that buttons and the rest
// of the game make, running one frame after each.
public static class Program
{
    public static void Main(string[] args)
    {
        // When both words are given, the "iphone" check runs second and wins.
        if (args.Contains("android"))
        {
            Application.platform = RuntimePlatform.Android;
        }
        if (args.Contains("iphone"))
        {
            Application.platform = RuntimePlatform.IPhonePlayer;
        }
        GameScene scene = new GameScene();
        // The listeners are added after the scene is built, so events sent while the constructor
        // activates the scene are not printed. The type must match the dispatcher: a coin event
        // sent with a type other than double fails the cast in EventDispatcher with
        // InvalidCastException.
        GameController.EventDispatcher.AddEventListener<double>("event_updatecoin", coins => Console.WriteLine("event_updatecoin " + coins));
        GameController.EventDispatcher.AddEventListener<int>("event_updatemission", mission => Console.WriteLine("event_updatemission " + mission));
        string line;
        // ReadLine gives null at end of input; "quit" also stops the loop when padded with spaces.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                // Errors such as FormatException from a parse or IndexOutOfRangeException from a
                // missing word land in the catch below, and the loop goes on.
                Run(scene, line.Trim());
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            EngineHost.Frame();
        }
    }

    private static void Run(GameScene scene, string line)
    {
        // Empty entries are dropped, so runs of spaces count as one. For example, "road left0 0 0
        // 10 10" gives six words, with arg "left0", start (0, 0, 0) and end (10, 0, 10).
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A command with no second word gets an empty arg, which the on/off commands read as
        // false.
        string arg = w.Length > 1 ? w[1] : "";
        MrAdManager ad = scene.adManager;
        MrQianDao qd = scene.qianDao;
        CarChallengeControl cc = scene.carControl;
        // A blank line gives no words and does nothing, but a frame still follows.
        switch (w.Length == 0 ? "" : w[0])
        {
            case "":
                break;
            case "scene":
                // Enum.Parse is case-sensitive and throws ArgumentException for unknown names; it
                // also accepts numeric strings.
                scene.buildCreater.SetSceneType(Enum.Parse<BuildCreater.SceneType>(arg));
                break;
            case "road":
                // The coordinates are parsed before the road kind is checked, with the current
                // culture. Fewer than six words throws IndexOutOfRangeException.
                Vector3 start = new Vector3(float.Parse(w[2]), 0, float.Parse(w[3]));
                Vector3 end = new Vector3(float.Parse(w[4]), 0, float.Parse(w[5]));
                BuildCreater bc = scene.buildCreater;
                if (arg == "left0") bc.AddPointLeftDir0(start, end);
                else if (arg == "left1") bc.AddPointLeftDir1(start, end);
                else if (arg == "right0") bc.AddPointRightDir0(start, end);
                else if (arg == "right1") bc.AddPointRightDir1(start, end);
                else throw new ArgumentException("unknown road " + arg);
                break;
            case "clear":
                scene.buildCreater.ClearAll();
                break;
            case "car":
                // Only "car continue" passes true; any other argument passes false.
                cc.InitLight(scene.car, arg == "continue");
                break;
            case "night":
                cc.SetLightState(arg == "on");
                break;
            case "day":
                cc.SetLight(false);
                break;
            case "toggle":
                cc.SetLightState();
                break;
            case "instant":
                cc.SetLightNoTweener(arg == "on");
                break;
            case "weather":
                // An empty arg makes int.Parse throw FormatException.
                Console.WriteLine("weather: " + cc.NormalModelWeather(int.Parse(arg)));
                break;
            case "boost":
                cc.PlayAddSpeedEffect();
                break;
            case "signin":
                switch (arg)
                {
                    case "open": qd.QiandaoBtnClick(); break;
                    case "close": qd.QianDaoCloseClick(); break;
                    case "single": qd.QianDaoSingleBtnClick(); break;
                    case "double": qd.QianDaoDoubleBtnClick(); break;
                    case "guide": qd.GuideActiveQianDao(); break;
                    // Transform.Find returns null when no child has that name; the throw turns
                    // that into a named error rather than passing null on. Day names are "1" to
                    // "7".
                    case "day": qd.QianDaoItemClick(qd.qiandaoBg.Find(w[2]) ?? throw new ArgumentException("no day " + w[2])); break;
                    default: throw new ArgumentException("unknown signin " + arg);
                }
                break;
            case "rate":
                if (arg == "ok") ad.CommitBtnClick();
                else if (arg == "close") ad.CommitPanelCloseClick();
                else ad.EnableCommentPanel();
                break;
            case "redeem":
                if (arg == "open") ad.RedeemOpenBtnClick();
                else if (arg == "close") ad.RedeemPanelCloseClick();
                else
                {
                    // Any other word is taken as a code and put into the input field before the
                    // click. A code can't contain spaces, and "open" or "close" can't be entered
                    // as one.
                    ad.redeemInput.text = arg;
                    ad.RedeemBtnClick();
                }
                break;
            case "ad":
                switch (arg)
                {
                    case "insert": ad.ShowInsert(); break;
                    case "banner": ad.ShowBanner(); break;
                    case "nobanner": ad.CloseBanner(); break;
                    // The two callbacks print which outcome the ad reported.
                    case "reward": ad.ShowIncent(() => Console.WriteLine("rewarded"), () => Console.WriteLine("no reward")); break;
                    case "wakeup": ad.DelayWakeUp(); break;
                    default: throw new ArgumentException("unknown ad " + arg);
                }
                break;
            case "hutui":
                if (arg == "wait") ad.WaitTimeToActiveHuTui();
                else if (arg == "show") ad.ShowHuTui();
                else if (arg == "close") ad.CloseHuTui();
                else throw new ArgumentException("unknown hutui " + arg);
                break;
            case "level":
                // The level name is the third word; without it, w[2] throws.
                if (arg == "start") MrAdManager.LevelStart(w[2]);
                else if (arg == "finish") MrAdManager.LevelFinish(w[2]);
                else if (arg == "fail") MrAdManager.LevelFail(w[2]);
                else throw new ArgumentException("unknown level " + arg);
                break;
            case "event":
                // Missing label words are passed as empty strings.
                MrAdManager.Event(arg, w.Length > 2 ? w[2] : "", w.Length > 3 ? w[3] : "");
                break;
            case "tips":
                // This uses the whole line, already trimmed by the caller, so the message keeps
                // its inner spacing; removing the four letters of "tips" leaves the text.
                ad.ShowTips(line.Substring(4).Trim());
                break;
            case "coin":
                ad.PlayerCoinEffect();
                break;
            case "wait":
                EngineHost.Run(float.Parse(arg));
                break;
            case "state":
                PrintState(scene);
                break;
            default:
                throw new ArgumentException("unknown command " + w[0]);
        }
    }

    /// <summary>
    /// Prints, in order: currencies, tip, sign-in, panels, props, colors, headlights, weather,
    /// smoke, wake-up thresholds, cross-promotion and effects.
    /// </summary>
    private static void PrintState(GameScene scene)
    {
        MrAdManager ad = scene.adManager;
        MrQianDao qd = scene.qianDao;
        CarChallengeControl cc = scene.carControl;
        Console.WriteLine("coins: " + scene.gameData.coinNum + " diamonds: " + scene.gameData.diamondsNum);
        Console.WriteLine("tip: " + Shown(ad.tipsTxt.gameObject) + " \"" + ad.tipsTxt.text + "\" alpha " + ad.tipsTxt.color.a);
        // FindIndex gives the first active Usable marker, or -1, which is printed as none; index 2
        // prints "day 3".
        int usable = Array.FindIndex(qd.qiandaoUsableObjs, o => o.activeSelf);
        // Each day prints 1 or 0 by its Had marker, for example "1,1,0,0,0,0,0".
        Console.WriteLine("signin: " + Shown(qd.qiandaoPanel.gameObject) + " had " + string.Join(",", qd.qiandaoHadItems.Select(o => o.activeSelf ? 1 : 0))
            + " usable " + (usable < 0 ? "none" : "day " + (usable + 1)) + " unlock tip " + Shown(scene.mainPanel.qiandaoUnlockTip)
            + " double button " + Shown(qd.qiandaoDoubleBtn));
        Console.WriteLine("rating panel: " + Shown(ad.commitPanel.gameObject) + " redeem panel: " + Shown(ad.redeemPanel.gameObject));
        // Entries that compare equal to null are skipped.
        foreach (Transform prop in scene.buildCreater.PointList.Where(p => p != null))
        {
            Console.WriteLine("prop: " + prop.name + " " + prop.position);
        }
        Console.WriteLine("ground: " + scene.buildCreater.planeMaterial.GetColor("_Color") + " fog: " + RenderSettings.fogColor);
        Console.WriteLine("sun: " + cc.dirLight.color + " sky: " + cc.cam.backgroundColor);
        // Either headlight can be null, for example before the car command runs, so only those
        // present are printed.
        foreach (Transform light in new[] { cc.light1, cc.light2 }.Where(l => l != null))
        {
            Console.WriteLine("headlight: " + (light.gameObject.activeSelf ? "on " : "off ") + light.position + " under " + light.parent.name);
        }
        // SoundControl sets loop only on its weather source, so a looping source that is playing
        // identifies the weather sound.
        AudioSource weatherSound = scene.soundControl.gameObject.GetComponents<AudioSource>().FirstOrDefault(s => s.loop && s.isPlaying);
        string weathers = string.Join(" ", cc.weatherObjs.Where(o => o.activeSelf).Select(o => o.name));
        Console.WriteLine("weather: " + (weathers == "" ? "none" : weathers)
            + " sound " + (weatherSound == null ? "none" : weatherSound.clip.name));
        // A null smoke array is treated as empty.
        foreach (ParticleSystem smoke in cc.carPreSmokes ?? new ParticleSystem[0])
        {
            Console.WriteLine("smoke: " + smoke.name + (smoke.isPlaying ? " playing " : " stopped ") + smoke.transform.position + " scale " + smoke.transform.localScale);
        }
        // TJDK.GO creates the SDK object on first use with one Manager, so at least one threshold
        // is printed.
        Console.WriteLine("wake-up thresholds: " + string.Join(",", TJDK.GO.GetComponents<TJ.SDK.WakeUpAd.Manager>().Select(m => m.threshold)));
        Console.WriteLine("cross-promotion: " + Shown(ad.hutuiImg.gameObject));
        Console.WriteLine("effects: coin " + scene.currencyEffect.coinEffect.particleCount + " diamond " + scene.currencyEffect.diamondEffect.particleCount
            + " coin particle " + (ad.coinEffect.isPlaying ? "playing" : "stopped"));
    }

    /// <summary>
    /// This reads activeSelf, not activeInHierarchy, so a child switched on under a hidden parent
    /// still prints "shown".
    /// </summary>
    private static string Shown(GameObject go)
    {
        return go.activeSelf ? "shown" : "hidden";
    }
}

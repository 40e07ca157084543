/*
 * Assembles the whole object tree under one root: each controller gets its own child object, and
 * the constructor fills the fields those controllers read, such as panels, named sound clips,
 * particle systems, a camera with a Fog component, color arrays and prefab lists, a road holding
 * the car with its front points and smoke, seven sign-in day slots, and the ad, rating and redeem
 * panels. Add makes an active child holding a new component, Make makes a bare RectTransform child
 * in a chosen active state at a local position, and Prefab makes an inactive object outside the
 * root. Program keeps the instance and reaches every controller through its public fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TJSDK;
using UnityEngine;
using UnityEngine.UI;

// Builds the game's scene in code, as Unity would load it: every object is filled while inactive,
// then set active so Awake runs, the singletons first.
public class GameScene
{
    public GameObject root = new GameObject("Scene");
    public GameController gameController;
    public GameData gameData;
    public UIManager uiManager;
    public MainPanel mainPanel;
    public SoundControl soundControl;
    public CurrencyEffect currencyEffect;
    public InsertAbtControl insertAbtControl;
    public BuildCreater buildCreater;
    public CarChallengeControl carControl;
    public Transform car;
    public MrQianDao qianDao;
    public MrAdManager adManager;

    public GameScene()
    {
        // The root goes inactive before any child exists, so children created active still stay
        // inactive in the hierarchy until the root is switched on at the end.
        root.SetActive(false);
        // This is a static shared by the whole process, set before activation so it is already in
        // place when any component wakes.
        TJApp.channel = "taptap";
        gameController = Add<GameController>("GameController");
        gameController.isGuide = 1;
        gameData = Add<GameData>("GameData");
        mainPanel = Add<MainPanel>("MainPanel");
        mainPanel.panelType = PanelType.MainPanel;
        // The tip starts hidden; MainPanel.UpdateQianDaoUnlockTip toggles it, and the state dump
        // reports it.
        mainPanel.qiandaoUnlockTip = Make("QianDaoTip", mainPanel.transform, false).gameObject;
        uiManager = Add<UIManager>("UIManager");
        // UIManager.GetPanel matches on panelType, so the panel needs both this entry and the type
        // set above, or GetPanel(PanelType.MainPanel) returns null.
        uiManager.panels.Add(mainPanel);
        soundControl = Add<SoundControl>("SoundControl");
        // SoundControl finds clips by exact name with List.Find, so only these four names give a
        // clip; any other name sets a null clip.
        foreach (string clip in new[] { "umenucl01", "GetAward", "sound_water", "sound_wind" })
        {
            soundControl.clips.Add(new AudioClip { name = clip });
        }
        currencyEffect = Add<CurrencyEffect>("CurrencyEffect");
        // CurrencyEffect.PlayEffect emits into these two systems, and the state dump prints their
        // particle counts.
        currencyEffect.coinEffect = Add<ParticleSystem>("CoinFx", currencyEffect.transform);
        currencyEffect.diamondEffect = Add<ParticleSystem>("DiamondFx", currencyEffect.transform);
        insertAbtControl = Add<InsertAbtControl>("InsertAbtControl");

        Camera cam = Add<Camera>("Camera");
        cam.backgroundColor = new Color(0.5f, 0.8f, 1f);
        // Fog writes its linearFogColor to RenderSettings.fogColor each Update; BuildCreater gets
        // the same component through cameraFog.
        Fog fog = cam.gameObject.AddComponent<Fog>();
        buildCreater = Add<BuildCreater>("BuildCreater");
        // Both arrays hold six entries, and index i varies one channel by 0.1: for i = 3 the plane
        // color is (0.3, 0.5, 0.2) and the fog color is (0.9, 0.3, 0.7).
        buildCreater.planeColor = Enumerable.Range(0, 6).Select(i => new Color(0.1f * i, 0.5f, 0.2f)).ToArray();
        buildCreater.fogColor = Enumerable.Range(0, 6).Select(i => new Color(0.9f, 0.1f * i, 0.7f)).ToArray();
        buildCreater.planeMaterial = new Material { name = "Ground" };
        buildCreater.cameraFog = fog;
        buildCreater.treedis = 10;
        // Prefab objects are inactive and not under the root, so switching the root on neither
        // activates them nor wakes their components.
        buildCreater.Trees = new List<GameObject> { Prefab("Tree") };
        buildCreater.ships = new List<GameObject> { Prefab("Ship") };
        buildCreater.buildings = new List<GameObject> { Prefab("Building") };

        carControl = Add<CarChallengeControl>("CarChallengeControl");
        carControl.dirLight = Add<Light>("Sun");
        carControl.cam = cam;
        carControl.lightPrefab = Prefab("HeadLight");
        carControl.lightPrefab.AddComponent<Light>();
        // The weather objects start hidden under the root; the state dump lists the active ones by
        // name.
        carControl.weatherObjs = new[] { "Rain", "Snow", "Wind" }.Select(n => Make(n, root.transform, false).gameObject).ToArray();
        // The root sits at the origin, so the car ends up at world (5, 0, 100), its front points
        // at (4, 0, 102) and (6, 0, 102), and the smoke at (4, 0, 98) and (6, 0, 98).
        Transform road = Make("Road", root.transform, true, new Vector3(0, 0, 100));
        car = Make("Car", road, true, new Vector3(5, 0, 0));
        Make("Front1", car, true, new Vector3(-1, 0, 2));
        Make("Front2", car, true, new Vector3(1, 0, 2));
        Add<ParticleSystem>("Smoke1", car).transform.localPosition = new Vector3(-1, 0, -2);
        Add<ParticleSystem>("Smoke2", car).transform.localPosition = new Vector3(1, 0, -2);

        qianDao = Add<MrQianDao>("MrQianDao");
        qianDao.qiandaoPanel = Make("QianDaoPanel", qianDao.transform, false);
        qianDao.qiandaoBg = Make("QianDaoBg", qianDao.qiandaoPanel, true);
        // The days are named "1" to "7" at local x 100 to 700, and the "signin day N" command
        // finds them by that name, so only 1 to 7 resolve. In each of the three arrays, index d -
        // 1 belongs to day d.
        Transform[] days = Enumerable.Range(1, 7).Select(d => Make(d.ToString(), qianDao.qiandaoBg, true, new Vector3(100 * d, 0, 0))).ToArray();
        // Each day gets a hidden Had marker, a shown Coin item and a hidden Usable marker.
        qianDao.qiandaoHadItems = days.Select(d => Make("Had", d, false).gameObject).ToArray();
        qianDao.qiandaoCoinItems = days.Select(d => Make("Coin", d, true).gameObject).ToArray();
        qianDao.qiandaoUsableObjs = days.Select(d => Make("Usable", d, false).gameObject).ToArray();
        qianDao.qiandaoDoubleBtn = Make("DoubleBtn", qianDao.qiandaoBg, false).gameObject;

        adManager = Add<MrAdManager>("MrAdManager");
        adManager.qiandaoScript = qianDao;
        adManager.isOpenAd = true;
        adManager.tipsTxt = Add<Text>("Tips", adManager.transform);
        // The tip text and the cross-promotion image start hidden; the state dump reports their
        // own active flags.
        adManager.tipsTxt.gameObject.SetActive(false);
        adManager.commitPanel = Make("CommitPanel", adManager.transform, false);
        adManager.commitBg = Make("CommitBg", adManager.commitPanel, true);
        adManager.redeemPanel = Make("RedeemPanel", adManager.transform, false);
        adManager.redeemBg = Make("RedeemBg", adManager.redeemPanel, true, new Vector3(0, 50, 0));
        adManager.redeemInput = Add<InputField>("RedeemInput", adManager.redeemBg);
        adManager.hutuiImg = Add<Image>("HuTui", adManager.transform);
        adManager.hutuiImg.gameObject.SetActive(false);
        adManager.coinEffect = Add<ParticleSystem>("CoinEffect", adManager.transform);

        root.SetActive(true);
    }

    /// <summary>
    /// The parent defaults to the root. The child is created active, so its component wakes once
    /// every ancestor is active.
    /// </summary>
    private T Add<T>(string name, Transform parent = null) where T : Component, new()
    {
        return Make(name, parent ?? root.transform, true).gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Each object is created with a RectTransform, which keeps the cast on the return valid.
    /// SetParent with false keeps local values rather than world ones, so localPosition (zero by
    /// default) is measured from the parent.
    /// </summary>
    private static RectTransform Make(string name, Transform parent, bool active, Vector3 localPosition = default(Vector3))
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.SetActive(active);
        go.transform.SetParent(parent, false);
        go.transform.localPosition = localPosition;
        return (RectTransform)go.transform;
    }

    /// <summary>
    /// The object is left inactive and without a parent, so nothing on it runs unless it is later
    /// activated.
    /// </summary>
    private static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab;
    }
}

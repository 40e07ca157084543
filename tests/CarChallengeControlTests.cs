/*
 * Tests CarChallengeControl after InitLight has run on the scene's car: where the headlights and
 * smoke go, the fade between day and night, which levels bring weather, and how long the boost
 * smoke lasts. Each transition is checked on both sides with EngineHost.Run, which rounds a span
 * up to whole 1/64 s frames, so Run(0.5f) is 32 frames and Run(0.6f) is 39.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarChallengeControlTests : SceneTest
{
    private CarChallengeControl LoadCar()
    {
        Load().carControl.InitLight(scene.car);
        return scene.carControl;
    }

    [Fact]
    public void InitLightMountsHeadlightsAndTakesOverSmoke()
    {
        CarChallengeControl cc = LoadCar();
        Transform road = scene.car.parent;
        Assert.Equal(scene.car.Find("Front1").position, cc.light1.position);
        Assert.Equal(scene.car.Find("Front2").position, cc.light2.position);
        Assert.True(cc.light1.parent == road && cc.light2.parent == road);
        Assert.False(cc.light1.gameObject.activeSelf || cc.light2.gameObject.activeSelf);
        Assert.Equal(2, cc.carPreSmokes.Length);
        Assert.All(cc.carPreSmokes, s => Assert.True(s.transform.parent == road && s.transform.localScale.x == 2));
        Transform oldLight = cc.light1;
        ParticleSystem[] smokes = cc.carPreSmokes;
        // A second InitLight with true is expected to destroy the old headlights yet keep the same
        // smoke array.
        cc.InitLight(scene.car, true);
        Assert.True(oldLight == null);
        Assert.Same(smokes, cc.carPreSmokes);
    }

    [Fact]
    public void LightsFadeToNightAndBack()
    {
        CarChallengeControl cc = LoadCar();
        Color sky = cc.cam.backgroundColor;
        cc.SetLightState(true);
        // At 0.5 s the fade is still under way; after 39 more frames, about 1.11 s in all, night
        // must be complete.
        EngineHost.Run(0.5f);
        Assert.False(cc.light1.gameObject.activeSelf);
        Assert.NotEqual(Color.black, cc.cam.backgroundColor);
        EngineHost.Run(0.6f);
        Assert.True(cc.light1.gameObject.activeSelf && cc.light2.gameObject.activeSelf);
        Assert.Equal(Color.black, cc.cam.backgroundColor);
        Assert.Equal(Color.black, cc.dirLight.color);
        cc.SetLightState(false);
        EngineHost.Run(1.1f);
        Assert.Equal(sky, cc.cam.backgroundColor);
        Assert.False(cc.light1.gameObject.activeSelf);

        cc.SetLightNoTweener(true);
        Assert.Equal(Color.black, cc.dirLight.color);
        Assert.True(cc.light2.gameObject.activeSelf);
        cc.SetLight(false);
        EngineHost.Run(1.1f);
        Assert.Equal(Color.white, cc.dirLight.color);
        Assert.False(cc.light2.gameObject.activeSelf);

        // With no argument the state toggles and takes effect at once, with no frames run.
        cc.SetLightState();
        Assert.True(cc.light1.gameObject.activeSelf);
        Assert.Equal(Color.black, cc.cam.backgroundColor);
        cc.SetLightState();
        Assert.False(cc.light1.gameObject.activeSelf);
        Assert.Equal(sky, cc.cam.backgroundColor);
    }

    [Fact]
    public void FifthLevelGetsWeatherAndOtherLevelsNone()
    {
        CarChallengeControl cc = LoadCar();
        AudioSource[] sources = scene.soundControl.gameObject.GetComponents<AudioSource>();
        Assert.Equal(1, cc.NormalModelWeather(5));
        EngineHost.Run(1.1f);
        Assert.True(cc.light1.gameObject.activeSelf && cc.light2.gameObject.activeSelf);
        Assert.Equal(Color.black, cc.cam.backgroundColor);
        Assert.Equal(Color.black, cc.dirLight.color);
        Assert.Equal(2, cc.NormalModelWeather(10));
        Assert.True(cc.weatherObjs[0].activeSelf);
        Assert.Contains(sources, s => s.isPlaying && s.loop && s.clip.name == "sound_water");
        // Level 11 should give 0 and switch off every weather object and every looping sound.
        Assert.Equal(0, cc.NormalModelWeather(11));
        Assert.All(cc.weatherObjs, o => Assert.False(o.activeSelf));
        Assert.DoesNotContain(sources, s => s.isPlaying && s.loop);
    }

    [Fact]
    public void WeatherCycleWrapsAfterFour()
    {
        CarChallengeControl cc = LoadCar();
        // Multiples of five are expected to step from 1 to 4 and then wrap, so 25 gives 1 again.
        Assert.Equal(new[] { 1, 2, 3, 4, 1 }, new[] { 5, 10, 15, 20, 25 }.Select(cc.NormalModelWeather));
    }

    [Fact]
    public void BoostSmokePlaysForOneAndAHalfSecondsFromTheLastBoost()
    {
        CarChallengeControl cc = LoadCar();
        cc.PlayAddSpeedEffect();
        EngineHost.Run(1f);
        Assert.All(cc.carPreSmokes, s => Assert.True(s.isPlaying && s.loop));
        // The second boost comes at 1 s, and the smoke is checked again at 2 s, past 1.5 s from
        // the first boost, so the timer must restart.
        cc.PlayAddSpeedEffect();
        EngineHost.Run(1f);
        Assert.All(cc.carPreSmokes, s => Assert.True(s.isPlaying));
        // 39 frames later, about 1.61 s after the last boost, both smokes must have stopped and
        // stopped looping.
        EngineHost.Run(0.6f);
        Assert.All(cc.carPreSmokes, s => Assert.False(s.isPlaying || s.loop));
    }
}

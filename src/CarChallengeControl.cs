/*
 * Manages a car's weather and lighting presentation: headlight copies, a day or night tint on the
 * directional light and camera background, per-weather scene objects and sounds, and a timed boost
 * smoke effect. InitLight must run for the current car before the light or boost methods, since it
 * creates the headlights and collects the smoke particle systems. NormalModelWeather picks a
 * weather from the level number and passes it to ChangeWeather, which combines the light, object
 * and sound helpers. The camera's daytime background is kept in camColor so night can be undone.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class CarChallengeControl : MonoBehaviour
{
    public Light dirLight;
    public Camera cam;
    public Transform frontLight1Parent;
    public Transform frontLight2Parent;
    public Transform light1;
    public Transform light2;
    public GameObject lightPrefab;
    public GameObject[] weatherObjs;

    /// <summary>
    /// Used only by the parameterless SetLightState toggle; the other light methods do not update
    /// it.
    /// </summary>
    bool lightState;
    /// <summary>
    /// Saved camera background restored when night ends.
    /// </summary>
    Color camColor;
    /// <summary>
    /// Weather cycle counter, kept between 1 and 4 once advanced.
    /// </summary>
    int weatherTimes=0;

    public ParticleSystem[] carPreSmokes;

    
    void Start()
    {
    }

    /// <summary>
    /// Any previous headlights are destroyed first, so repeated calls do not pile up copies. The
    /// copies are created at the car's Front1 and Front2 children, then moved under the car's
    /// parent while keeping their world pose, so they stay in place and no longer move with the
    /// car. Smoke is gathered and detached the same way unless iscontinue is true, which keeps the
    /// earlier carPreSmokes.
    /// </summary>
    public void InitLight(Transform car,bool iscontinue=false)
    {
        if (light1 != null)
        {
            Destroy(light1.gameObject);
        }
        if (light2 != null)
        {
            Destroy(light2.gameObject);
        }

        camColor = cam.backgroundColor;
        frontLight1Parent = car.Find("Front1");
        frontLight2Parent = car.Find("Front2");
        light1 = Instantiate(lightPrefab, frontLight1Parent, false).transform;
        light2 = Instantiate(lightPrefab, frontLight2Parent, false).transform;
        light1.SetParent(car.parent);
        light2.SetParent(car.parent);
        light1.gameObject.SetActive(false);
        light2.gameObject.SetActive(false);
        if (!iscontinue) {
            carPreSmokes = car.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < carPreSmokes.Length; i++)
            {
                carPreSmokes[i].transform.parent = car.parent;
            carPreSmokes[i].transform.localScale = Vector3.one * 2f;
            }
        }
        
    }


    public void UpdateCamColor() {
            camColor = cam.backgroundColor;
    }

    /// <summary>
    /// With isAllClose every object is hidden; otherwise only index id is shown, and an id outside
    /// the array hides them all.
    /// </summary>
    public void UpdateWeather(int id,bool isAllClose=false) {
        if (isAllClose)
        {
            for (int i = 0; i < weatherObjs.Length; i++)
            {
                weatherObjs[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < weatherObjs.Length; i++)
            {
                if (i ==id)
                {
                    weatherObjs[i].SetActive(true);
                }
                else
                {
                    weatherObjs[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Fades the light and camera background over one second, toggling the headlights only once the
    /// fade ends. Night fades both to black; day restores white and the saved camColor.
    /// </summary>
    public void SetLightState(bool lightstate)
    {
        if (lightstate)
        {
            dirLight.DOColor(Color.black,1);
            cam.DOColor(Color.black,1).OnComplete(()=> {
                light1.gameObject.SetActive(lightstate);
                light2.gameObject.SetActive(lightstate);
            });
        }
        else {
            dirLight.DOColor(Color.white, 1);
            cam.DOColor(camColor, 1).OnComplete(()=> {
                light1.gameObject.SetActive(lightstate);
                light2.gameObject.SetActive(lightstate);
            });
        }
    }

    /// <summary>
    /// Only a false argument does anything: after the light fades to white the headlights hide and
    /// the current camera color is saved as the new camColor.
    /// </summary>
    public void SetLight(bool lightstate)
    {
        if (!lightstate)
        {
            dirLight.DOColor(Color.white, 1).OnComplete(()=> {
                light1.gameObject.SetActive(lightstate);
                light2.gameObject.SetActive(lightstate);
                UpdateCamColor();
            });
        }
    }

    /// <summary>
    /// Sets the state instantly, without a tween, and leaves the camera background untouched. Null
    /// checks allow calls before InitLight.
    /// </summary>
    public void SetLightNoTweener(bool state)
    {
        if (state)
        {
            dirLight.color = Color.black;
        }
        else
        {
            dirLight.color = Color.white;
        }

        if(light1!=null)
            light1.gameObject.SetActive(state);
        if(light2!=null)
          light2.gameObject.SetActive(state);
    }

    /// <summary>
    /// Inverts lightState and applies it immediately, including the camera background.
    /// </summary>
    public void SetLightState()
    {
        lightState = !lightState;
        light1.gameObject.SetActive(lightState);
        light2.gameObject.SetActive(lightState);
        if (lightState)
        {
            dirLight.color = Color.black;
            cam.backgroundColor = Color.black;
        }
        else
        {
            dirLight.color = Color.white;
            cam.backgroundColor = camColor;
        }
    }

    /// <summary>
    /// Every level divisible by 5, level 0 included, advances the counter, which wraps from 5 back
    /// to 1. Levels 5, 10, 15, 20 and 25 give 1, 2, 3, 4 and 1. Other levels return 0 and revert to
    /// normal weather.
    /// </summary>
    public int NormalModelWeather(int levelid) {
        if (levelid % 5 == 0)
        {
            weatherTimes++;
            Debug.Log("----------------"+levelid+"cieshu "+weatherTimes);
            if (weatherTimes > 4)
            {
                weatherTimes = 1;
            }
          
            ChangeWeather((WeatherType)weatherTimes);
            return weatherTimes;
        }
        else
        {
            ChangeWeather(WeatherType.normal);
            UpdateWeather(0, true);
        }
        return 0;
    }

    public void ChangeWeather(WeatherType weathertype)
    {
        // The old weather sound is stopped first, so switching weather never leaves two loops
        // playing.
        SoundControl.Instance.StopWeatherBG();
        switch (weathertype)
        {
            case WeatherType.normal:
                SetLight(false);
                UpdateWeather(0, true);
                break;
            case WeatherType.night:
                // Night leaves every weather object hidden; the tinted fade is its only effect.
                SetLightState(true);
                UpdateWeather(0, true);
                break;
            case WeatherType.rain:
                SoundControl.Instance.PlaySoundWeatherBG("sound_water", 1f);
                SetLight(false);
                // Rain, snow and wind each show one weather object, at indices 0, 1 and 2.
                UpdateWeather(0);
                break;
            case WeatherType.snow:
                SoundControl.Instance.PlaySoundWeatherBG("sound_wind", 1f);
                SetLight(false);
                UpdateWeather(1);
                break;
            case WeatherType.wind:
                SoundControl.Instance.PlaySoundWeatherBG("sound_wind", 1f);
                SetLight(false);
                UpdateWeather(2);
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// Stopping the pending coroutine first means a repeated boost restarts the 1.5 second timer
    /// rather than being cut short by an earlier one. Each particle system is stopped before
    /// looping is set, then replayed.
    /// </summary>
    public void PlayAddSpeedEffect()
    {
        StopCoroutine("StopAddSpeedEffect");
        for (int i = 0; i < carPreSmokes.Length; i++)
        {
            carPreSmokes[i].Stop();
            carPreSmokes[i].loop = true;

            carPreSmokes[i].Play();
        }
        StartCoroutine("StopAddSpeedEffect");
    }

    /// <summary>
    /// Ends the boost smoke after 1.5 seconds: looping is turned off and each system is stopped.
    /// </summary>
    IEnumerator StopAddSpeedEffect()
    {
        yield return new WaitForSeconds(1.5f);
        
        for (int i = 0; i < carPreSmokes.Length; i++)
        {
            carPreSmokes[i].loop = false;
            carPreSmokes[i].Stop();
        }
        
    }
}

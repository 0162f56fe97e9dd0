/*
 * Applies one of several weather presets to the scene: the skybox or its tint and ambient colour,
 * the water horizon colour, the light's colour and intensity, and the rain object. Shortly after
 * Awake it reads the current scene's weathIndex and applies that preset, or a random one of the
 * first four when the index is -1. The Get context entries capture the live settings into a
 * preset, and the Set entries apply one.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

/// <summary>
/// skyBoxColor and skyColor are applied only when the preset's skyBox is null.
/// </summary>
[System.Serializable]
public class WeatherData
{
    public Color skyBoxColor;
    public Color skyColor;
    public Color waterColor;
    public Color lightColor;
    public float lightValue;
    public bool rain;
    public Material skyBox;
}

public class WhetherChange : MonoBehaviour
{

    public Material sky;
    public GameObject rain;
    public Material water;
    public WeatherData[] weatherList;
    public Light light;
    public bool startRain=false;

    void Awake()
    {
        // Invoke counts scaled time, so the preset is applied 0.3 s of game time after Awake.
        Invoke("Init", 0.3f);
    }

    void Init()
    {
        FreashScene();
    }
    
    void GetWeatherData(int index = 0)
    {
        // Copies the current global skybox tint, ambient colour, water colour and light back into
        // the preset, so a tuned scene can be saved through a Get entry.
        weatherList[index].skyBoxColor = RenderSettings.skybox.GetColor("_Tint");
        weatherList[index].skyColor = RenderSettings.ambientSkyColor;
        weatherList[index].waterColor = water.GetColor("_horizonColor");
        weatherList[index].lightColor = light.color;
        weatherList[index].lightValue = light.intensity;
    }

    void SetWeatherData(int index = 0)
    {
        // A preset with its own skybox replaces the material and leaves the ambient colour
        // unchanged; otherwise the current skybox's tint and the ambient colour are set.
        if (weatherList[index].skyBox != null)
        {
            RenderSettings.skybox = weatherList[index].skyBox;
        }
        else
        {
            RenderSettings.skybox.SetColor("_Tint", weatherList[index].skyBoxColor);
            RenderSettings.ambientSkyColor = weatherList[index].skyColor;
        }
        water.SetColor("_horizonColor", weatherList[index].waterColor);
        light.GetComponent<Light>().color = weatherList[index].lightColor;
        light.GetComponent<Light>().intensity = weatherList[index].lightValue;

        if (weatherList[index].rain)
        {
            rain.SetActive(true);
        }
        else
        {
            rain.SetActive(false);
        }
    }

    public void StopRain()
    {
        rain.SetActive(false);
        startRain = true;
    }

    public void StartRain()
    {
        rain.SetActive(true);
        startRain = false;
    }

    [ContextMenu ("GetWeather1")]
    public void GetWeather1()
    {GetWeatherData(0);}
    [ContextMenu("GetWeather2")]
    public void GetWeather2()
    {GetWeatherData(1);}
    [ContextMenu("GetWeather3")]
    public void GetWeather3()
    {GetWeatherData(2);}

    [ContextMenu("GetWeather4")]
    public void GetWeather4()
    { GetWeatherData(3); }

    [ContextMenu ("SetWeather1")]
    public void SetWeather1()
    {SetWeatherData(0);}
    [ContextMenu("SetWeather2")]
    public void SetWeather2()
    {SetWeatherData(1);}
    [ContextMenu("SetWeather3")]
    public void SetWeather3()
    {SetWeatherData(2);}
    [ContextMenu("SetWeather4")]
    public void SetWeather4()
    {SetWeatherData(3);}

    public void SetNormal()
    {
        // Each snow level changes only the skybox exposure, with lower values for heavier snow.
        RenderSettings.skybox.SetFloat("_Exposure", 1.73f);
    }

    public void SetSmallSnow()
    {
        RenderSettings.skybox.SetFloat("_Exposure", 1.15f);
    }

    public void SetBigSnow()
    {
        RenderSettings.skybox.SetFloat("_Exposure", 0.83f);
    }

    public void FreashScene()
    {
        int weatherIndex = Main.Sington().GetNowScenelData(Main.Sington().GetUserData().nowScene).weathIndex;
        if (weatherIndex == -1)
        {
            // The integer Random.Range excludes its upper bound, so this picks an index from 0 to
            // 3, and weatherList needs at least four entries.
            SetWeatherData(Random.Range(0, 4));
        }
        else
        {
            SetWeatherData(weatherIndex);
        }
    }
}

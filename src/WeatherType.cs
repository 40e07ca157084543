/// <summary>
/// Weather kinds; normal is the first value and so the default.
/// </summary>
public enum WeatherType { normal, night, rain, snow, wind }

using UnityEngine;

public static class Level {

	public static int loadGame;
	public static int showads;

	public static int GetDeviceRangeManual(){ return PlayerPrefs.GetInt("device_range_manual"); }

	public static void SetDeviceRange(int range){ PlayerPrefs.SetInt("device_range", range); }

	public static int GetMetricsManual(){ return PlayerPrefs.GetInt("metrics_manual"); }

	public static void SetSpeed(int unit){ PlayerPrefs.SetInt("speed", unit); }

	public static void SetSensitivity(float sensitivity){ PlayerPrefs.SetFloat("sensitivity", sensitivity); }

	public static void SetLicensePlateText(string text){ PlayerPrefs.SetString("license_plate", text); }

	public static string GetLicensePlateText(){ return PlayerPrefs.GetString("license_plate"); }
}

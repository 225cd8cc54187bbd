// A small working replacement for the PlayerPrefsX plugin, written from the scripts' calls: its
// values are kept in PlayerPrefs.
using UnityEngine;

public static class PlayerPrefsX
{
	public static int GetInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}

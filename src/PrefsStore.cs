/*
 * Stores booleans in PlayerPrefs as 1 or 0; a missing key reads as false.
 */
using UnityEngine;

public static class PrefsStore
{
	public static bool GetFlag(string key)
	{
		return PlayerPrefs.GetInt(key, 0) == 1;
	}

	public static void SetFlag(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}

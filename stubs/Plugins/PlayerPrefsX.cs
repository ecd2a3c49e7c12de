// Stand-in of the PlayerPrefsX script: bools and arrays kept as plain PlayerPrefs values (invariant culture, comma-separated).
using System.Globalization;
using System.Linq;
using UnityEngine;

public class PlayerPrefsX
{
	public static bool GetBool(string name, bool defaultValue)
	{
		return PlayerPrefs.GetInt(name, defaultValue ? 1 : 0) == 1;
	}

	public static void SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
	}

	public static int[] GetIntArray(string key)
	{
		return Split(key).Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToArray();
	}

	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray.Select(i => i.ToString(CultureInfo.InvariantCulture))));
	}

	public static float[] GetFloatArray(string key)
	{
		return Split(key).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
	}

	public static void SetFloatArray(string key, float[] floatArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", floatArray.Select(f => f.ToString(CultureInfo.InvariantCulture))));
	}

	// A missing array reads as empty.
	private static string[] Split(string key)
	{
		string value = PlayerPrefs.GetString(key, string.Empty);
		return value.Length == 0 ? new string[0] : value.Split(',');
	}
}

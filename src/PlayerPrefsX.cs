using UnityEngine;

/// <summary>
/// Stores an int array in one PlayerPrefs string: the element kind (ArrayType.Int32) first, then
/// the values, separated by "|".
/// </summary>
public class PlayerPrefsX
{
    public static void SetIntArray(string key, int[] intArray)
    {
        PlayerPrefs.SetString(key, (int)ArrayType.Int32 + "|" + string.Join("|", intArray));
    }

    /// <summary>
    /// A missing key gives an empty array.
    /// </summary>
    public static int[] GetIntArray(string key)
    {
        string stored = PlayerPrefs.GetString(key);
        if (stored == "")
            return new int[0];
        string[] parts = stored.Split('|');
        int[] intArray = new int[parts.Length - 1];
        for (int i = 0; i < intArray.Length; i++)
            intArray[i] = int.Parse(parts[i + 1]);
        return intArray;
    }
}

/*
 * Reads and writes PlayerPrefs values, picking the typed PlayerPrefs call from the runtime type of
 * the entry's Value. Ints, floats and strings use their native calls. Bools are stored as strings
 * and parsed back by GetBool.
 */
using System;
using UnityEngine;

namespace Telravo
{
  public static class PlayerPrefsHelper
  {
    public static void SetValue(PlayerPrefsEntry parameter)
    {
      // Values of any type not listed below are not written, but Save still runs.
      if (parameter.Value is int)
      {
        PlayerPrefs.SetInt(parameter.Key, (int)parameter.Value);
      }
      else if (parameter.Value is float)
      {
        PlayerPrefs.SetFloat(parameter.Key, (float)parameter.Value);
      }
      else if (parameter.Value is string)
      {
        PlayerPrefs.SetString(parameter.Key, (string)parameter.Value);
      }
      else if (parameter.Value is bool)
        PlayerPrefs.SetString(parameter.Key, parameter.Value.ToString());

      // Writes the preferences to disk at once, on every call.
      PlayerPrefs.Save();
    }

    public static bool GetBool(PlayerPrefsEntry parameter)
    {
      var temp = GetValue(parameter);
      var result = false;
      // bool.TryParse accepts "True" or "False" in any case. A missing key reads back as an empty
      // string, which gives false.
      bool.TryParse(temp.ToString(), out result);
      return result;
    }
    
    /// <summary>
    /// Value only serves as a type tag here. A missing key returns the PlayerPrefs default of 0, 0f
    /// or an empty string.
    /// </summary>
    public static object GetValue(PlayerPrefsEntry parameter)
    {
      if (parameter.Value is int)
      {
        return PlayerPrefs.GetInt(parameter.Key);
      }

      if (parameter.Value is float)
      {
        return PlayerPrefs.GetFloat(parameter.Key);
      }

      if (parameter.Value is string)
      {
        return PlayerPrefs.GetString(parameter.Key);
      }

      if (parameter.Value is bool)
        return PlayerPrefs.GetString(parameter.Key);

      // Unhandled types throw only in debug builds, and release builds return null instead.
      if (Debug.isDebugBuild)
        throw new Exception("Тип пары Player Prefs не обработан. Ключ: " + parameter.Key + ". Значение " + parameter.Value.ToString());

      return null;
    }
  }
}

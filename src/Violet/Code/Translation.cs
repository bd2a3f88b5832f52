/*
 * Singleton that survives scene loads and maps UI keys to localized strings, falling back to the
 * key itself.
 */
using UnityEngine;
public class Translation : Data
{
  private static Translation mi;



  public Translation()
  {

  }



  public void Awake()
  {
    if (mi == null)
    {
      SystemLanguage systemLanguage = Application.systemLanguage;

      switch (systemLanguage)
      {
        // Only Spanish loads a table, from Translations/Spanish; for any other language gameData
        // stays null.
        case SystemLanguage.Spanish:
          LoadGameData(string.Format("Translations/{0}", Application.systemLanguage.ToString()));

          break;
      }

      mi = this;

      DontDestroyOnLoad(gameObject);
    }
    else
      Destroy(gameObject);
  }



  public static Translation MI
  {
    get
    {
      if (mi == null)
        new GameObject().AddComponent<Translation>();

      return mi;
    }
  }



  /// <summary>
  /// Returns the key unchanged when no table is loaded or the table lacks it, so the key text
  /// itself is displayed.
  /// </summary>
  public string this[string key]
  {
    get
    {
      if (gameData != null)
      {
        if (gameData.ContainsKey(key))
          return gameData[key];
        else
          return key;
      }
      else
        return key;
    }
  }
}

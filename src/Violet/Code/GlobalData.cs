/*
 * Lazily created singleton that survives scene loads and holds game and player data read once in
 * Awake; any later instance destroys itself.
 */
using UnityEngine;


public class GlobalData : Data
{
  private static GlobalData mi;



  public GlobalData()
  {

  }



  public static GlobalData MI
  {
    get
    {
      // AddComponent runs Awake immediately, and Awake sets mi before the return.
      if (mi == null)
        new GameObject().AddComponent<GlobalData>();

      return mi;
    }
  }



  public void Awake()
  {
    if (mi == null)
    {
      LoadGameData("Data/gameData");

      LoadPlayerData("Data/playerData");



      mi = this;

      DontDestroyOnLoad(gameObject);
    }
    else
      Destroy(gameObject);
  }
}

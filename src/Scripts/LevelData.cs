/*
 * Holds one level's game and player data in a single object that outlives scene loads. The first
 * instance loads the files for Settings' current level, and any later instance destroys itself.
 * SaveSolvedPassword marks a password solved and raises the solved counters in GlobalData.
 */
using UnityEngine;

public class LevelData : Data
{
    static LevelData mi;
    int level;

    #region Properties

    public static LevelData MI
    {
        get
        {
            // AddComponent runs Awake at once, and Awake assigns mi, so the getter returns the new
            // instance instead of null.
            if (mi == null)
            {
                new GameObject().AddComponent<LevelData>();
            }

            return mi;
        }
    }

    public int Level
    {
        get
        {
            return level;
        }
    }

    #endregion

    #region Methods

    public LevelData() : base(){}

    public void Awake()
    {
        if (mi == null)
        {
            level = Settings.MI.CurrentLevel;

            // File names embed the level number, so level 2 reads "Data/l2-gameData" and
            // "Data/l2-playerData".
            LoadGameData("Data/l" + level + "-gameData");
            LoadPlayerData("Data/l" + level + "-playerData");

            mi = this;

            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void SaveSolvedPassword(int password)
    {
        // Only a "0" entry changes, so solving the same password again does not raise the counters
        // twice.
        if (playerData[password.ToString()] == "0")
        {
            playerData[password.ToString()] = "1";

            GlobalData.MI.playerData["passwords"] = (int.Parse(GlobalData.MI.playerData["passwords"]) + 1).ToString();
            GlobalData.MI.playerData[string.Format("l{0}-passwords", level)] = (int.Parse(GlobalData.MI.playerData[string.Format("l{0}-passwords", Settings.MI.CurrentLevel)]) + 1).ToString();
        }
    }

    #endregion
}

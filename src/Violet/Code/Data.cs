/*
 * Loads key:value text resources into string dictionaries for subclasses, one pair per line.
 */
using UnityEngine;

using System.Collections.Generic;

public class Data : MonoBehaviour
{
  public Dictionary<string, string> gameData;

  public Dictionary<string, string> playerData;



  public Data()
  {

  }



  protected void LoadData(string filePath, Dictionary<string, string> data)
  {
    TextAsset asset = Resources.Load<TextAsset>(filePath);

    string[] lines = asset.text.Split(new char[] { '\n' });

    foreach (string line in lines)
    {
      // Lines with no colon, or with more than one, are skipped, so a value cannot contain ':'.
      // Keys and values are not trimmed, and a repeated key makes Add throw.
      string[] keyValue = line.Split(new char[] { ':' });

      if (keyValue.Length == 2)
        data.Add(keyValue[0], keyValue[1]);
    }
  }

  protected void LoadGameData(string filePath)
  {
    gameData = new Dictionary<string, string>();

    LoadData(filePath, gameData);
  }

  protected void LoadPlayerData(string filePath)
  {
    playerData = new Dictionary<string, string>();

    LoadData(filePath, playerData);
  }
}

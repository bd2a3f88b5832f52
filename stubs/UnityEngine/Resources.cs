// A stand-in for the Unity engine, not the engine: assets are the files under the program's Resources folder.
using System;
using System.IO;

namespace UnityEngine
{
  public static class Resources
  {
    public static T Load<T>(string path) where T : Object, new()
    {
      string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);

      string folder = Path.GetDirectoryName(file);

      string[] found = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(file) + ".*") : new string[0];

      if (found.Length == 0)
        return null;

      T asset = new T();

      asset.name = Path.GetFileName(path);

      // A file of any type gives a T, where Unity returns null on a type mismatch.
      if (asset is TextAsset)
        (asset as TextAsset).text = File.ReadAllText(found[0]);

      return asset;
    }
  }
}

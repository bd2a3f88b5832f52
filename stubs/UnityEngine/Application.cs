// A stand-in for the Unity engine, not the engine: the application, the screen and the input, set by the player.
using System;

namespace UnityEngine
{
  public enum SystemLanguage { Spanish, Unknown }

  public static class Application
  {
    internal static string levelToLoad;

    internal static bool quitting;

    public static SystemLanguage systemLanguage
    {
      // Only a LANG starting with es gives Spanish in this stub; Unity asks the operating system
      // and knows many more languages.
      get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("es") ? SystemLanguage.Spanish : SystemLanguage.Unknown; }
    }

    public static void LoadLevel(string name)
    {
      levelToLoad = name;
    }

    public static void OpenURL(string url)
    {
      Console.WriteLine("open " + url);
    }

    public static void Quit()
    {
      quitting = true;
    }
  }

  public static class Screen
  {
    public const int width = 480;

    public const int height = 800;
  }

  public enum KeyCode { Escape }

  public static class Input
  {
    internal static bool buttonDown, buttonUp;

    internal static KeyCode? pressedKey;

    public static Vector3 mousePosition { get; internal set; }

    public static bool GetMouseButtonDown(int button)
    {
      return button == 0 && buttonDown;
    }

    public static bool GetMouseButtonUp(int button)
    {
      return button == 0 && buttonUp;
    }

    public static bool GetKeyDown(KeyCode key)
    {
      return pressedKey == key;
    }
  }
}

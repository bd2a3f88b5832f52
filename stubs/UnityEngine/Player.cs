// A stand-in for the Unity player, not the engine: runs the frames on commands read a line each,
// and prints the screen as text, since nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
  public static class Player
  {
    private static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

    public static void Register<T>(string sceneName) where T : Component, new()
    {
      scenes[sceneName] = delegate { new GameObject().AddComponent<T>(); };
    }

    // Starts on an empty world with the level that Application.LoadLevel asked for, then reads
    // `click X Y`, `key KEY` and `show` until the input ends or the application quits.
    public static void Run(TextReader input)
    {
      foreach (GameObject gameObject in GameObject.all.ToArray())
        Object.Destroy(gameObject);

      Application.quitting = false;

      LoadLevel();

      string line;

      while (!Application.quitting && (line = input.ReadLine()) != null)
      {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);

        float x, y;

        KeyCode key;

        if (words.Length == 3 && words[0] == "click" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
        {
          Input.mousePosition = new Vector3(x, y, 0);

          Input.buttonDown = true;

          Frame();

          Input.buttonDown = false;

          Input.buttonUp = true;

          Frame();

          Input.buttonUp = false;
        }
        else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out key))
        {
          Input.pressedKey = key;

          Frame();

          Input.pressedKey = null;

          // The key is still held for a frame, as a press lasts more than one frame.
          Frame();
        }
        else if (words.Length == 1 && words[0] == "show")
          Show();
        else if (words.Length > 0)
          Console.WriteLine("unknown command: " + line);
      }
    }

    private static void Frame()
    {
      foreach (GameObject gameObject in GameObject.all.ToArray())
      {
        foreach (Component component in gameObject.components.ToArray())
        {
          // Only Update is sent each frame, unlike Unity, which also calls LateUpdate after every
          // Update.
          if (!component.destroyed && gameObject.activeInHierarchy)
            GameObject.Send(component, "Update");
        }
      }

      LoadLevel();
    }

    private static void LoadLevel()
    {
      string sceneName = Application.levelToLoad;

      if (sceneName == null)
        return;

      Application.levelToLoad = null;

      foreach (GameObject gameObject in GameObject.all.ToArray())
      {
        Transform root = gameObject.transform;

        while (root.parent != null)
          root = root.parent;

        if (!root.gameObject.kept)
          Object.Destroy(gameObject);
      }

      // A scene name never registered throws here, while Unity logs an error and loads nothing.
      scenes[sceneName]();
    }

    // One line for each visible object with a renderer: what it is, its centre and size in pixels, its colour, its text or sprite.
    private static void Show()
    {
      Camera camera = Camera.main;

      foreach (GameObject gameObject in GameObject.all)
      {
        Renderer renderer = gameObject.renderer;

        if (renderer == null || !gameObject.activeInHierarchy)
          continue;

        Vector3 offset = gameObject.transform.position - camera.transform.position;

        Vector3 scale = gameObject.transform.localScale;

        TextMesh textMesh = gameObject.GetComponent<TextMesh>();

        SpriteRenderer spriteRenderer = renderer as SpriteRenderer;

        Color color = textMesh != null ? textMesh.color : renderer.material.color;

        string what = gameObject.name ?? gameObject.components[0].GetType().Name;

        string shown = textMesh != null ? " \"" + textMesh.text + "\"" : spriteRenderer != null && spriteRenderer.sprite != null ? " " + spriteRenderer.sprite.name : "";

        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1:0},{2:0} {3:0}x{4:0} {5:0.##},{6:0.##},{7:0.##},{8:0.##}{9}", what, Screen.width / 2f + offset.x / camera.PixelSize, Screen.height / 2f + offset.y / camera.PixelSize, scale.x / camera.PixelSize, scale.y / camera.PixelSize, color.r, color.g, color.b, color.a, shown));
      }
    }
  }
}

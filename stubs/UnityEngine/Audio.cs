// A stand-in for the Unity engine, not the engine: nothing is heard; a clip that plays is printed.
using System;

namespace UnityEngine
{
  public class AudioClip : Object
  {
  }

  public class AudioSource : Component
  {
    public AudioClip clip;

    public void Play()
    {
      // A null clip throws here, unlike Unity.
      Console.WriteLine("play " + clip.name);
    }
  }

  public class AudioListener : Component
  {
  }
}

/*
 * Singleton that survives scene loads and holds the logical screen size plus the chosen level and
 * password.
 */
using UnityEngine;


public class Settings : MonoBehaviour
{
  private static Settings mi;



  private float width;

  private float height;



  private int currentLevel;

  private int currentPassword;



  public Settings()
  {

  }



  public void Awake()
  {
    if (mi == null)
    {
      float screenHeight = Screen.height;

      float screenWidth = Screen.width;

      // Tall screens, where height is more than 1.3 times width, fix the width at 20: 1080 x 1920
      // gives height 20 / 0.5625 ≈ 35.6. Other screens fix the height at 26: 1024 x 768 gives
      // width ≈ 34.7.
      if (1.3f < screenHeight / screenWidth)
      {
        height = 20 / (screenWidth / screenHeight);

        width = 20;
      }
      else
      {
        height = 26;

        width = 26 * (screenWidth / screenHeight);
      }

      // Only the first instance sets these to 0; later scenes keep the chosen values.
      currentLevel = 0;

      currentPassword = 0;



      mi = this;

      DontDestroyOnLoad(gameObject);
    }
    else
      Destroy(gameObject);
  }



  public static Settings MI
  {
    get
    {
      if (mi == null)
        new GameObject().AddComponent<Settings>();

      return mi;
    }
  }



  public float Width
  {
    get { return width; }
  }

  public float Height
  {
    get { return height; }
  }



  public int CurrentLevel
  {
    get { return currentLevel; }

    set { currentLevel = value; }
  }

  public int CurrentPassword
  {
    get { return currentPassword; }

    set { currentPassword = value; }
  }
}

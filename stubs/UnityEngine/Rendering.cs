// A stand-in for the Unity engine, not the engine: nothing is drawn; these hold what the player prints.
namespace UnityEngine
{
  public class Shader : Object
  {
    public static Shader Find(string name)
    {
      // Any name gives a new shader here, unlike Unity, which gives null for a shader it cannot
      // find.
      return new Shader { name = name };
    }
  }

  public class Material : Object
  {
    public Shader shader;

    public Color color = new Color(1, 1, 1);
  }

  public class Renderer : Component
  {
    public Material material = new Material();
  }

  public class MeshRenderer : Renderer
  {
  }

  public class Sprite : Object
  {
  }

  public class SpriteRenderer : Renderer
  {
    public Sprite sprite;
  }

  public class Mesh : Object
  {
    public Vector3[] vertices;

    public Vector2[] uv;

    public int[] triangles;

    public void Clear()
    {
      vertices = null;

      uv = null;

      triangles = null;
    }
  }

  public class MeshFilter : Component
  {
    public Mesh mesh = new Mesh();
  }

  public enum TextAnchor { MiddleLeft, MiddleCenter }

  public class Font : Object
  {
    public Material material = new Material();
  }

  public class TextMesh : Component
  {
    public string text;

    public Font font;

    public int fontSize;

    public float characterSize;

    public TextAnchor anchor;

    public Color color = new Color(1, 1, 1);

    private void Awake()
    {
      gameObject.AddComponent<MeshRenderer>();
    }
  }

  public class TextAsset : Object
  {
    public string text { get; internal set; }
  }

  public class Camera : Component
  {
    public Color backgroundColor;

    public float farClipPlane;

    public float nearClipPlane;

    public bool orthographic;

    public float orthographicSize;

    public static Camera main
    {
      get
      {
        foreach (GameObject gameObject in GameObject.all)
        {
          Camera camera = gameObject.GetComponent<Camera>();

          // Inactive objects are not skipped here, unlike Unity, whose main camera must be
          // enabled.
          if (camera != null && camera.tag == "MainCamera")
            return camera;
        }

        return null;
      }
    }

    // World units a screen pixel spans.
    internal float PixelSize
    {
      get { return 2 * orthographicSize / Screen.height; }
    }

    public Vector3 ScreenToWorldPoint(Vector3 pixel)
    {
      Vector3 offset = new Vector3((pixel.x - Screen.width / 2f) * PixelSize, (pixel.y - Screen.height / 2f) * PixelSize, pixel.z);

      return transform.position + offset;
    }
  }
}

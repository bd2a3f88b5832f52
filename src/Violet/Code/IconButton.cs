/*
 * Button showing a sprite icon over a cube background, with the same press feedback as Button.
 */
using UnityEngine;

public class IconButton : Control
{
  private GameObject background;

  private SpriteRenderer icon;

  private string iconName;



  public IconButton()
  {

  }



  private void Awake()
  {
    base.Awake();

    // The icon is created after base.Awake, before any caller sets Width, Height or IconName, all
    // of which touch it.
    CreateIcon();
  }

  protected override void CreateBackground()
  {
    base.CreateBackground();

    // The cube stays 1 x 1 until OnSizeChanged scales it.
    background = GameObject.CreatePrimitive(PrimitiveType.Cube);

    background.transform.parent = transform;

    background.transform.localPosition = new Vector3(0, 0, 0);

    background.renderer.material.shader = Shader.Find("Sprites/Default");

    background.renderer.material.color = new Color(0.3f, 0.5f, 0.7f);
  }

  private void CreateIcon()
  {
    icon = new GameObject().AddComponent<SpriteRenderer>();

    icon.transform.parent = transform;

    icon.transform.localPosition = new Vector3(0, 0, -1);

    icon.transform.localScale = new Vector3(0.5f, 0.5f, 1);
  }

  protected override void OnSizeChanged()
  {
    base.OnSizeChanged();

    background.transform.localScale = new Vector3(width, height, 1);

    // The icon scales with half the height: height 3 gives 1.5.
    icon.transform.localScale = new Vector3(0.5f * height, 0.5f * height, 1);
  }

  protected override void OnMouseDown()
  {
    base.OnMouseDown();

    background.renderer.material.color = new Color(0.3f, 0.5f, 0.7f, 0.9f);
  }

  protected override void OnMouseUp()
  {
    base.OnMouseUp();

    background.renderer.material.color = new Color(0.3f, 0.5f, 0.7f);
  }



  public string IconName
  {
    get { return iconName; }

    set
    {
      iconName = value;

      // Loads icons/<name> from Resources; if no such sprite exists, the result is null and no
      // icon is drawn.
      icon.sprite = Resources.Load<Sprite>("icons/" + iconName);
    }
  }
}

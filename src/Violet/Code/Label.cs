/*
 * Non-interactive text bar laid out like Button, with a cube background and a left-aligned
 * TextMesh. It changes no colour on press.
 */
using UnityEngine;

public class Label : Control
{
  private GameObject background;

  private TextMesh textMesh;



  public Label()
  {

  }



  protected override void CreateBackground()
  {
    base.CreateBackground();

    Shader shader = Shader.Find("Sprites/Default");



    background = GameObject.CreatePrimitive(PrimitiveType.Cube);

    background.transform.parent = transform;

    background.transform.localPosition = new Vector3(0, 0, 0);

    background.transform.localScale = new Vector3(width, height, 1);

    background.renderer.material.shader = shader;

    background.renderer.material.color = new Color(0.3f, 0.5f, 0.7f);
  }

  protected override void CreateText()
  {
    base.CreateText();

    Font font = Resources.Load<Font>("RobotoCondensed-Regular");



    textMesh = new GameObject().AddComponent<TextMesh>();

    textMesh.transform.parent = transform;

    // The anchor is inset by half the height from the left edge, so for height 3 the text starts
    // 1.5 units in.
    textMesh.transform.localPosition = new Vector3(-(width / 2 - height / 2), 0, -1);

    textMesh.font = font;

    textMesh.fontSize = 100;

    // Height 3 gives characterSize 0.15 at fontSize 100.
    textMesh.characterSize = height / 2 / 10;

    textMesh.anchor = TextAnchor.MiddleLeft;

    textMesh.renderer.material = font.material;

    textMesh.renderer.material.color = new Color(1, 1, 1);

    // The vertex colour adds 0.8 alpha on top of the white material.
    textMesh.color = new Color(1, 1, 1, 0.8f);

    textMesh.text = "Label";
  }

  /// <summary>
  /// Repeats the creation layout for the new Width or Height.
  /// </summary>
  protected override void OnSizeChanged()
  {
    base.OnSizeChanged();

    background.transform.localScale = new Vector3(width, height, 1);

    textMesh.transform.localPosition = new Vector3(-(width / 2 - height / 2), 0, -1);

    textMesh.characterSize = height / 2 / 10;
  }

  protected override void OnTextChanged()
  {
    base.OnTextChanged();

    textMesh.text = text;
  }
}

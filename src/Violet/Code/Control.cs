/*
 * Base for mouse-driven widgets. Each frame it hit-tests the mouse against a width x height box
 * centred on the object's world position and turns left-button presses into MouseDown, MouseClick
 * and MouseUp events. Subclasses build their visuals in CreateBackground and CreateText during
 * Awake, and redraw them in the hooks that the Width, Height and Text setters call.
 */
using UnityEngine;

public class Control : MonoBehaviour
{
  protected float width;

  protected float height;

  protected string text;



  private bool mouseDown;



  public Control()
  {

  }



  public virtual void Awake()
  {
    mouseDown = false;

    width = 1;

    height = 1;

    // These run with the 1 x 1 defaults. AddComponent runs Awake at once, so the visuals exist
    // before a caller sets Width or Height.
    CreateBackground();

    CreateText();
  }

  public virtual void Update()
  {
    Vector3 center = transform.position;

    // Depends on a camera tagged MainCamera; the box ignores transform scale.
    Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);

    bool over = false;

    if (Mathf.Abs(center.x - mouse.x) < width / 2 && Mathf.Abs(center.y - mouse.y) < height / 2)
      over = true;

    if (Input.GetMouseButtonDown(0))
    {
      if (over)
        OnMouseDown();
    }
    else if (Input.GetMouseButtonUp(0))
    {
      // A click needs the press to have started over this control and the release to land over it
      // too. MouseUp fires on every release, even away from the control, which resets mouseDown.
      if (over && mouseDown)
        OnMouseClick();

      OnMouseUp();
    }
  }



  public event EventDelegate MouseDown;

  public event EventDelegate MouseClick;

  public event EventDelegate MouseUp;



  protected virtual void CreateBackground()
  {

  }

  protected virtual void CreateText()
  {

  }



  protected virtual void OnSizeChanged()
  {

  }

  protected virtual void OnTextChanged()
  {

  }

  protected virtual void OnMouseDown()
  {
    mouseDown = true;

    if (MouseDown != null)
      MouseDown(this);
  }

  protected virtual void OnMouseClick()
  {
    if (MouseClick != null)
      MouseClick(this);
  }

  protected virtual void OnMouseUp()
  {
    mouseDown = false;

    if (MouseUp != null)
      MouseUp(this);
  }



  public float Width
  {
    get { return width; }

    set
    {
      width = value;

      OnSizeChanged();
    }
  }

  public float Height
  {
    get { return height; }

    set
    {
      height = value;

      OnSizeChanged();
    }
  }

  public string Text
  {
    get { return text; }

    set
    {
      text = value;

      OnTextChanged();
    }
  }



  public delegate void EventDelegate(Control control);
}

using UnityEngine;

public class Dot : Control
{
  private Color c0;

  private Color c1;

  private Color c2;

  private Circle background;

  private int row;

  private int column;

  private int state;



  public Dot()
  {

  }



  public void Awake()
  {
    c0 = new Color(0.5f, 0.5f, 0.5f);

    c1 = new Color(0.3f, 0.5f, 0.7f);

    c2 = new Color(0.3f, 0.7f, 0.5f);



    base.Awake();

    state = 0;
  }

  protected override void CreateBackground()
  {
    base.CreateBackground();



    background = new GameObject().AddComponent<Circle>();

    background.transform.parent = transform;

    background.transform.localScale = new Vector3(width / 2, height / 2, 1);

    background.renderer.material.color = c0;
  }



  protected override void OnSizeChanged()
  {
    background.transform.localScale = new Vector3(width / 2, height / 2, 1);
  }

  private void OnStateChanged()
  {
    switch (state)
    {
      case 1:
        background.renderer.material.color = c1;

        break;

      case 2:
        background.renderer.material.color = c2;

        break;

      default:
        background.renderer.material.color = c0;

        break;
    }
  }



  public int Row
  {
    get { return row; }

    set { row = value; }
  }

  public int Column
  {
    get { return column; }

    set { column = value; }
  }

  public int State
  {
    get { return state; }

    set
    {
      state = value;

      OnStateChanged();
    }
  }
}

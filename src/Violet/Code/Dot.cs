/*
 * Round grid cell: a Circle disc whose colour shows State (1 linked, 2 current, anything else
 * unlinked), plus the Row and Column that Board uses to locate it.
 */
using UnityEngine;

public class Dot : Control
{
  private Color unlinkedColor;

  private Color linkedColor;

  private Color currentColor;

  private Circle background;

  private int row;

  private int column;

  private int state;



  public Dot()
  {

  }



  public void Awake()
  {
    // Colours are set before base.Awake because CreateBackground, which base.Awake calls, paints
    // the disc with unlinkedColor.
    unlinkedColor = new Color(0.5f, 0.5f, 0.5f);

    linkedColor = new Color(0.3f, 0.5f, 0.7f);

    currentColor = new Color(0.3f, 0.7f, 0.5f);



    base.Awake();

    state = 0;
  }

  protected override void CreateBackground()
  {
    base.CreateBackground();



    background = new GameObject().AddComponent<Circle>();

    background.transform.parent = transform;

    // Circle has radius 0.5, so the disc's diameter is half the cell: a 4 unit cell gets a 2 unit
    // disc, while clicks still hit the whole square.
    background.transform.localScale = new Vector3(width / 2, height / 2, 1);

    background.renderer.material.color = unlinkedColor;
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
        background.renderer.material.color = linkedColor;

        break;

      case 2:
        background.renderer.material.color = currentColor;

        break;

      default:
        // Any state other than 1 or 2, including 0, shows as unlinked.
        background.renderer.material.color = unlinkedColor;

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

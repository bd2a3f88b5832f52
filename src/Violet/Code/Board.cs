/*
 * Builds and runs a dot-linking puzzle on a square grid of Dot controls joined by horizontal and
 * vertical link bars. Awake reads the grid size and creates the links and dots under this
 * transform. LoadPassword then shows only the dots and bars named by the current password's index
 * list. Each click on an unlinked dot either starts a path or extends it along the current dot's
 * row or column over shown bars, recolouring them. ValidateSuccess then checks whether every shown
 * dot and bar is linked; if so it plays a sound, paints the board solved and raises Success.
 * Dot.State holds the progress: 0 unlinked, 1 linked, 2 current.
 */
using UnityEngine;


public class Board : MonoBehaviour
{
  private AudioSource solvedPasswordAudio;



  /// <summary>
  /// Dots per side, read from game data; every array size and the cell size 16 / boardSize derive
  /// from it.
  /// </summary>
  private int boardSize;

  private Color unlinkedColor;

  private Color linkedColor;

  private Color solvedColor;

  /// <summary>
  /// hLinks[i, j] joins dots[i, j] and dots[i, j + 1]; its colour doubles as its linked flag, which
  /// ValidateSuccess compares against unlinkedColor.
  /// </summary>
  private GameObject[,] hLinks;

  /// <summary>
  /// vLinks[i, j] joins dots[i, j] and dots[i + 1, j].
  /// </summary>
  private GameObject[,] vLinks;

  private Dot[,] dots;



  /// <summary>
  /// Dot the path currently ends at, kept in state 2; null before the first click and after Reset
  /// or a solve.
  /// </summary>
  private Dot currentDot;



  public Board()
  {

  }



  private void Awake()
  {
    solvedPasswordAudio = gameObject.AddComponent<AudioSource>();

    solvedPasswordAudio.clip = Resources.Load<AudioClip>("Audio/solved password");



    // If the entry is not a number, TryParse leaves boardSize at 0.
    int.TryParse(LevelData.MI.gameData["boardSize"], out boardSize);

    // Colours are set before the Create calls because link creation paints every bar with
    // unlinkedColor.
    unlinkedColor = new Color(0.5f, 0.5f, 0.5f);

    linkedColor = new Color(0.3f, 0.5f, 0.7f);

    solvedColor = new Color(0.3f, 0.7f, 0.5f);



    // Links and dots must all exist before LoadPassword indexes both arrays.
    CreateHLinks();

    CreateVLinks();

    CreateDots();



    LoadPassword();
  }

  private void CreateDots()
  {
    // The grid always spans 16 units. With boardSize 4 each cell is 4 units, dot centres fall at x
    // = 2, 6, 10, 14, and rows go downward at y = -2, -6, -10, -14.
    float dotSize = 16.0f / boardSize;

    this.dots = new Dot[boardSize, boardSize];

    for (int i = 0; i < boardSize; i++)
    {
      float y = -(dotSize * (i + 0.5f));

      for (int j = 0; j < boardSize; j++)
      {
        float x = dotSize * (j + 0.5f);

        Dot dot = new GameObject().AddComponent<Dot>();

        dot.transform.parent = transform;

        // z of -1 puts dots nearer the camera than the bars at z 0, so bars are drawn behind the
        // dots.
        dot.transform.localPosition = new Vector3(x, y, -1);

        dot.Width = dotSize;

        dot.Height = dotSize;

        dot.Row = i;

        dot.Column = j;

        dot.MouseClick += DotClick;

        this.dots[i, j] = dot;
      }
    }
  }

  private void CreateHLinks()
  {
    float dotSize = 16.0f / boardSize;

    Shader shader = Shader.Find("Sprites/Default");

    hLinks = new GameObject[boardSize, boardSize - 1];

    for (int i = 0; i < boardSize; i++)
    {
      float y = -(dotSize * (i + 0.5f));

      for (int j = 0; j < boardSize - 1; j++)
      {
        // Bar j is centred between columns j and j + 1 and scaled one cell wide, so it runs from
        // dot centre to dot centre; with boardSize 4, bar 0 sits at x = 4 and spans x 2 to 6.
        float x = dotSize * (j + 1);

        GameObject link = GameObject.CreatePrimitive(PrimitiveType.Cube);

        link.transform.parent = transform;

        link.transform.localPosition = new Vector3(x, y, 0);

        // Thickness is 0.15 of a cell.
        link.transform.localScale = new Vector3(dotSize, 0.15f * dotSize, 1);

        link.renderer.material.shader = shader;

        link.renderer.material.color = unlinkedColor;

        hLinks[i, j] = link;
      }
    }
  }

  private void CreateVLinks()
  {
    float dotSize = 16.0f / boardSize;

    Shader shader = Shader.Find("Sprites/Default");

    vLinks = new GameObject[boardSize - 1, boardSize];

    for (int i = 0; i < boardSize - 1; i++)
    {
      // Same layout turned vertically: bar i is centred between rows i and i + 1.
      float y = -(dotSize * (i + 1));

      for (int j = 0; j < boardSize; j++)
      {
        float x = dotSize * (j + 0.5f);

        GameObject link = GameObject.CreatePrimitive(PrimitiveType.Cube);

        link.transform.parent = transform;

        link.transform.localPosition = new Vector3(x, y, 0);

        link.transform.localScale = new Vector3(0.15f * dotSize, dotSize, 1);

        link.renderer.material.shader = shader;

        link.renderer.material.color = unlinkedColor;

        vLinks[i, j] = link;
      }
    }
  }



  /// <summary>
  /// Clicks on dots not in state 0 are ignored. An unlinked dot starts the path if none exists.
  /// Otherwise it must share the current dot's row (checked first) or column, and every bar between
  /// them must be shown. Then the path extends, the old end drops to state 1, the clicked dot
  /// becomes the end, and the board is checked for completion. A dot in neither line, or behind a
  /// hidden bar, changes nothing.
  /// </summary>
  private void DotClick(Control control)
  {
    Dot dot = (Dot)control;

    if (dot.State == 0)
    {
      if (currentDot == null)
      {
        dot.State = 2;

        currentDot = dot;
      }
      else if (dot.Row == currentDot.Row)
      {
        if (ValidateHorizontalLink(dot))
        {
          LinkHorizontally(dot);

          currentDot.State = 1;

          currentDot = dot;

          currentDot.State = 2;



          ValidateSuccess();
        }
      }
      else if (dot.Column == currentDot.Column)
      {
        if (ValidateVerticalLink(dot))
        {
          LinkVertically(dot);

          currentDot.State = 1;

          currentDot = dot;

          currentDot.State = 2;



          ValidateSuccess();
        }
      }
    }
  }

  /// <summary>
  /// Marks dots and bars from the lower column up to, but not including, the higher one. Example on
  /// row 2 from column 1 to column 3: dots (2,1) and (2,2) and bars hLinks[2,1] and [2,2]. DotClick
  /// sets the two end states afterwards.
  /// </summary>
  private void LinkHorizontally(Dot newDot)
  {
    if (currentDot.Column < newDot.Column)
    {
      for (int j = currentDot.Column; j < newDot.Column; j++)
      {
        dots[currentDot.Row, j].State = 1;

        hLinks[currentDot.Row, j].renderer.material.color = linkedColor;
      }
    }
    else
    {
      for (int j = newDot.Column; j < currentDot.Column; j++)
      {
        dots[currentDot.Row, j].State = 1;

        hLinks[currentDot.Row, j].renderer.material.color = linkedColor;
      }
    }
  }

  /// <summary>
  /// Vertical counterpart of LinkHorizontally, walking rows in the current dot's column.
  /// </summary>
  private void LinkVertically(Dot newDot)
  {
    if (currentDot.Row < newDot.Row)
    {
      for (int i = currentDot.Row; i < newDot.Row; i++)
      {
        dots[i, currentDot.Column].State = 1;

        vLinks[i, currentDot.Column].renderer.material.color = linkedColor;
      }
    }
    else
    {
      for (int i = newDot.Row; i < currentDot.Row; i++)
      {
        dots[i, currentDot.Column].State = 1;

        vLinks[i, currentDot.Column].renderer.material.color = linkedColor;
      }
    }
  }

  /// <summary>
  /// Accepts only when every bar between the two columns is active, so it is part of the loaded
  /// password. Bar colour is not checked, so a path may cross bars already linked.
  /// </summary>
  private bool ValidateHorizontalLink(Dot newDot)
  {
    if (currentDot.Column < newDot.Column)
    {
      for (int j = currentDot.Column; j < newDot.Column; j++)
      {
        if (!hLinks[currentDot.Row, j].activeSelf)
          return false;
      }
    }
    else
    {
      for (int j = newDot.Column; j < currentDot.Column; j++)
      {
        if (!hLinks[currentDot.Row, j].activeSelf)
          return false;
      }
    }

    return true;
  }



  public delegate void SuccessDelegate();



  public event SuccessDelegate Success;

  /// <summary>
  /// Returns at the first shown dot still in state 0 or the first shown bar still unlinkedColor;
  /// hidden objects are skipped. Only when every check passes does it play the clip, paint the
  /// board solved and raise Success.
  /// </summary>
  private void ValidateSuccess()
  {
    for (int i = 0; i < boardSize; i++)
    {
      for (int j = 0; j < boardSize; j++)
      {
        if (dots[i, j].gameObject.activeSelf && dots[i, j].State == 0)
          return;
      }
    }



    for (int i = 0; i < boardSize; i++)
    {
      for (int j = 0; j < boardSize - 1; j++)
      {
        if (hLinks[i, j].activeSelf && hLinks[i, j].renderer.material.color == unlinkedColor)
          return;
      }
    }



    for (int i = 0; i < boardSize - 1; i++)
    {
      for (int j = 0; j < boardSize; j++)
      {
        if (vLinks[i, j].activeSelf && vLinks[i, j].renderer.material.color == unlinkedColor)
          return;
      }
    }



    solvedPasswordAudio.Play();



    ShowSolved();

    if (Success != null)
      Success();
  }

  /// <summary>
  /// Vertical counterpart of ValidateHorizontalLink.
  /// </summary>
  private bool ValidateVerticalLink(Dot newDot)
  {
    if (currentDot.Row < newDot.Row)
    {
      for (int i = currentDot.Row; i < newDot.Row; i++)
      {
        if (!vLinks[i, currentDot.Column].activeSelf)
          return false;
      }
    }
    else
    {
      for (int i = newDot.Row; i < currentDot.Row; i++)
      {
        if (!vLinks[i, currentDot.Column].activeSelf)
          return false;
      }
    }

    return true;
  }



  /// <summary>
  /// Every dot goes to state 2, and DotClick only reacts to state 0, so the board ignores clicks
  /// until Reset or LoadPassword.
  /// </summary>
  private void ShowSolved()
  {
    currentDot = null;

    for (int i = 0; i < boardSize; i++)
    {
      for (int j = 0; j < boardSize; j++)
      {
        dots[i, j].State = 2;

        if (j < boardSize - 1)
          hLinks[i, j].renderer.material.color = solvedColor;

        if (i < boardSize - 1)
          vLinks[i, j].renderer.material.color = solvedColor;
      }
    }
  }

  /// <summary>
  /// Shows or hides the rectangle between two dots after ordering its corners; a bar is toggled
  /// only when both of its ends lie inside. For dots (1,0) and (1,2) it toggles those dots plus
  /// (1,1) and bars hLinks[1,0] and [1,1], but no vertical bar, since minRow equals maxRow. If a
  /// corner is out of range, nothing changes.
  /// </summary>
  private void EnableDisableObjects(Dot dot0, Dot dot1, bool value)
  {
    int minRow = dot0.Row;

    int minColumn = dot0.Column;

    int maxRow = dot1.Row;

    int maxColumn = dot1.Column;



    if (maxRow < minRow)
      Swap(ref minRow, ref maxRow);

    if (maxColumn < minColumn)
      Swap(ref minColumn, ref maxColumn);



    if (-1 < minRow && maxRow < boardSize && (-1 < minColumn && maxColumn < boardSize))
    {
      for (int i = minRow; i <= maxRow; i++)
      {
        for (int j = minColumn; j <= maxColumn; j++)
        {
          dots[i, j].gameObject.SetActive(value);

          if (j < maxColumn)
            hLinks[i, j].SetActive(value);

          if (i < maxRow)
            vLinks[i, j].SetActive(value);
        }
      }
    }
  }



  /// <summary>
  /// Hides the whole grid, then reads the current password's entry as space-separated cell indices.
  /// Each straight run between consecutive indices is shown, and Reset then clears colours and the
  /// path.
  /// </summary>
  public void LoadPassword()
  {
    EnableDisableObjects(dots[0, 0], dots[boardSize - 1, boardSize - 1], false);



    string[] info = LevelData.MI.gameData[Settings.MI.CurrentPassword.ToString()].Split(new char[] { ' ' });

    for (int i = 0; i < info.Length - 1; i++)
    {
      int index0 = int.Parse(info[i]);

      int index1 = int.Parse(info[i + 1]);



      // Indices are row-major: with boardSize 4, index 6 is row 1, column 2.
      Dot dot0 = dots[index0 / boardSize, index0 % boardSize];

      Dot dot1 = dots[index1 / boardSize, index1 % boardSize];



      EnableDisableObjects(dot0, dot1, true);
    }



    Reset();
  }

  /// <summary>
  /// Returns every dot to state 0 and every bar, shown or hidden, to unlinkedColor; visibility is
  /// left unchanged.
  /// </summary>
  public void Reset()
  {
    currentDot = null;

    for (int i = 0; i < boardSize; i++)
    {
      for (int j = 0; j < boardSize; j++)
      {
        dots[i, j].State = 0;

        if (j < boardSize - 1)
          hLinks[i, j].renderer.material.color = unlinkedColor;

        if (i < boardSize - 1)
          vLinks[i, j].renderer.material.color = unlinkedColor;
      }
    }
  }

  private void Swap(ref int i0, ref int i1)
  {
    int temp = i0;

    i0 = i1;

    i1 = temp;
  }
}

/*
 * Puzzle screen. On top of Scene's camera, title and back button, it adds a bottom band, a Board,
 * and previous, reset and next buttons. The previous and next buttons change
 * Settings.MI.CurrentPassword, retitle the screen and reload the board. The board's Success event
 * saves the solved password and sets gameState. Escape and the back button both load the passwords
 * scene.
 */
using UnityEngine;

public class GameScene : Scene
{
  private Board board;



  private int gameState;



  private Label bottom;

  private IconButton previousPasswordButton;

  private IconButton resetPasswordButton;

  private IconButton nextPasswordButton;



  public GameScene()
  {

  }



  public override void Awake()
  {
    base.Awake();



    CreateBottom();



    gameState = 0;



    CreateBoard();



    backButton.MouseClick += delegate
    {
      Application.LoadLevel("passwords scene");
    };

    // On a 20 unit wide screen, the three 20/3 wide buttons centred at 10/3, 10 and 50/3 tile x 0
    // to 20 across the bottom band.
    previousPasswordButton = CreateIconButton(10.0f / 3, "ic_action_back", PreviousPasswordButtonClick);

    resetPasswordButton = CreateIconButton(10.0f, "ic_action_replay", ResetPasswordButtonClick);

    nextPasswordButton = CreateIconButton(50.0f / 3, "ic_action_forward", NextPasswordButtonClick);
  }

  private void CreateBottom()
  {
    bottom = new GameObject().AddComponent<Label>();

    // The camera spans y 0 to -Height, so a 3 unit band centred at 1.5 - Height fills the bottom 3
    // units.
    bottom.transform.position = new Vector3(10, 1.5f - Settings.MI.Height, 0);

    bottom.Width = Settings.MI.Width;

    bottom.Height = 3;

    bottom.Text = string.Empty;
  }



  public void Update()
  {
    if (Input.GetKeyDown(KeyCode.Escape))
      Application.LoadLevel("passwords scene");



    // Only case 1 changes anything: the frame after a success it moves to 2.
    switch (gameState)
    {
      case 0:

        break;

      case 1:
        gameState = 2;

        break;

      case 2:

        break;
    }
  }



  private void CreateBoard()
  {
    board = new GameObject().AddComponent<Board>();

    // The board is 16 units square, so placed at (2, -5) it spans x 2 to 18 and y -5 to -21.
    board.transform.position = new Vector3(2, -5, 0);



    board.Success += BoardSuccess;
  }

  protected override void CreateTop()
  {
    base.CreateTop();

    // Numbers are shown from 1: level 0 and password 3 give "Password 1 - 4", with the word passed
    // through Translation.
    top.Text = string.Format("{0} {1} - {2}", Translation.MI["Password"], Settings.MI.CurrentLevel + 1, Settings.MI.CurrentPassword + 1);
  }

  private IconButton CreateIconButton(float x, string iconName, Control.EventDelegate mouseClick)
  {
    IconButton button = new GameObject().AddComponent<IconButton>();

    button.transform.position = new Vector3(x, -(Settings.MI.Height - 1.5f), 0);

    button.Width = 20.0f / 3;

    button.Height = 3;

    button.IconName = iconName;

    button.MouseClick += mouseClick;



    return button;
  }

  private void PreviousPasswordButtonClick(Control control)
  {
    // Adding 15 mod 16 steps back with wrap-around, so 0 becomes 15; passwords run 0 to 15.
    Settings.MI.CurrentPassword = (Settings.MI.CurrentPassword + 15) % 16;

    top.Text = string.Format("{0} {1} - {2}", Translation.MI["Password"], Settings.MI.CurrentLevel + 1, Settings.MI.CurrentPassword + 1);



    board.LoadPassword();
  }

  private void ResetPasswordButtonClick(Control control)
  {
    board.Reset();
  }

  private void NextPasswordButtonClick(Control control)
  {
    // Steps forward with wrap-around, so 15 becomes 0.
    Settings.MI.CurrentPassword = (Settings.MI.CurrentPassword + 1) % 16;

    top.Text = string.Format("{0} {1} - {2}", Translation.MI["Password"], Settings.MI.CurrentLevel + 1, Settings.MI.CurrentPassword + 1);



    board.LoadPassword();
  }

  private void BoardSuccess()
  {
    LevelData.MI.SaveSolvedPassword(Settings.MI.CurrentPassword);

    gameState = 1;
  }
}

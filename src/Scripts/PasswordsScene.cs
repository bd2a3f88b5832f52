/*
 * Shows the 16 passwords of the current level as a 4 by 4 grid and tints the ones whose player
 * data entry is "1" as solved. It first makes sure LevelData holds the current level's data. A
 * click stores the chosen password in Settings and loads the game scene, while back and Escape
 * return to the levels scene.
 */
using UnityEngine;

public class PasswordsScene : Scene
{
    Color unsolvedColor, solvedColor;
    PasswordsSceneButton[,] passwordButtons;

    #region Methods

    public PasswordsScene() : base(){}

    public void Awake()
    {
        base.Awake();

        // LevelData persists across scenes, so it may still hold a previous level.
        // DestroyImmediate is needed because the destroyed object then compares equal to null at
        // once. That lets the new instance's Awake take the loading branch instead of destroying
        // itself as a duplicate.
        if (LevelData.MI.Level != Settings.MI.CurrentLevel)
        {
            DestroyImmediate(LevelData.MI.gameObject);

            new GameObject().AddComponent<LevelData>();
        }

        unsolvedColor = new Color(0.3f, 0.5f, 0.7f);
        solvedColor = new Color(0.3f, 0.7f, 0.5f);
        transform.position = new Vector3(10, -(Settings.MI.Height / 2), -18);

        CreatePasswordsButtons();

        backButton.MouseClick += delegate(Control control)
        {
            Application.LoadLevel("levels scene");
        };
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("levels scene");
        }
    }

    /*
     * Private methods
     */
    void CreatePasswordsButtons()
    {
        passwordButtons = new PasswordsSceneButton[4, 4];

        for (int y = 0; y < 4; y++)
        {
            for (int x = 0; x < 4; x++)
            {
                float xx = 4.0f * x + 4.0f;
                // Columns sit 4 units apart from x 4, and rows 4 units apart downward from y -7.
                float yy = -(4.0f * y + 7);
                PasswordsSceneButton passwordButton = new GameObject().AddComponent<PasswordsSceneButton>();
                passwordButton.transform.position = new Vector3(xx, yy, 0);
                passwordButton.Width = 3.75f;
                passwordButton.Height = 3.75f;
                // Passwords are numbered row by row: row 1, column 2 gives 6, labelled "7", with
                // player data key "6".
                passwordButton.Password = 4 * y + x;

                if (LevelData.MI.playerData[passwordButton.Password.ToString()] == "1")
                {
                    passwordButton.BackgroundColor = solvedColor;
                }

                passwordButton.MouseClick += PasswordButtonClick;
                passwordButtons[y, x] = passwordButton;
            }
        }
    }

    protected override void CreateTop()
    {
        base.CreateTop();

        top.Text = string.Format("{0} {1}", Translation.MI["Level"], Settings.MI.CurrentLevel + 1);
    }

    void PasswordButtonClick(Control control)
    {
        Settings.MI.CurrentPassword = ((PasswordsSceneButton)control).Password;
        Application.LoadLevel("game scene");
    }

    #endregion
}

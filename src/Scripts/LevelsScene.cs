/*
 * Builds the level-select screen. It creates a GlobalData object, adds one button per level
 * counted in the global game data, and shows each level's solved share as progress. A click
 * records the chosen level in Settings and loads the passwords scene, while the back button and
 * Escape return to the main scene.
 */
using UnityEngine;

public class LevelsScene : Scene
{
    LevelsSceneButton[] levelButtons;

    #region Methods

    public LevelsScene() : base(){}

    void Awake()
    {
        base.Awake();

        new GameObject().AddComponent<GlobalData>();

        CreateLevelsButtons();

        backButton.MouseClick += delegate(Control control)
        {
            Application.LoadLevel("main scene");
        };
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("main scene");
        }
    }

    void CreateLevelsButtons()
    {
        int levelsCount;
        // If the stored value is not a number, TryParse leaves levelsCount at 0 and no buttons are
        // made.
        int.TryParse(GlobalData.MI.gameData["levels"], out levelsCount);

        levelButtons = new LevelsSceneButton[levelsCount];

        for (int i = 0; i < levelsCount; i++)
        {
            // Buttons stack downward 4 units apart: level 0 at y -7, level 1 at -11, level 2 at
            // -15.
            float y = -(4.0f * i + 7);
            LevelsSceneButton levelButton = new GameObject().AddComponent<LevelsSceneButton>();
            levelButton.transform.position = new Vector3(10, y, 0);
            levelButton.Width = 15.75f;
            levelButton.Height = 3.75f;
            levelButton.Text = string.Format("{0} {1}", Translation.MI["Level"], i + 1);
            // Level stays zero-based for Settings and the data keys, while the caption above shows
            // i + 1.
            levelButton.Level = i;
            // Solved count divided by 16, the number of passwords per level, so 8 solved passwords
            // give progress 0.5.
            levelButton.Progress = 1.0f / 16 * int.Parse(GlobalData.MI.playerData[string.Format("l{0}-passwords", i)]);
            levelButton.MouseClick += LevelButtonClick;

            levelButtons[i] = levelButton;
        }
    }

    protected override void CreateTop()
    {
        base.CreateTop();

        top.Text = Translation.MI["Levels"];
    }

    void LevelButtonClick(Control control)
    {
        Settings.MI.CurrentLevel = ((LevelsSceneButton)control).Level;
        Application.LoadLevel("passwords scene");
    }

    #endregion
}

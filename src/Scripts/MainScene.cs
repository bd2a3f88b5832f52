/*
 * Main menu. Three stacked buttons made by one helper either open the levels scene or open
 * external store pages in the browser, and Escape quits the application.
 */
using UnityEngine;

public class MainScene : Scene
{
    Button playButton;
    Button rateButton;
    Button moreGamesButton;

    #region Methods

    public MainScene() : base(){}

    public override void Awake()
    {
        base.Awake();

        // Buttons sit 3 units apart starting at y -6.5. Each is 2.75 tall, which leaves a 0.25 gap
        // between them.
        playButton = CreateButton(-6.5f, Translation.MI["Play"], PlayButtonMouseClick);
        rateButton = CreateButton(-9.5f, Translation.MI["Android version"], RateButtonMouseClick);
        moreGamesButton = CreateButton(-12.5f, Translation.MI["More games"], MoreGamesButtonMouseClick);
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    protected override void CreateTop()
    {
        base.CreateTop();

        top.Text = Translation.MI["Game about Passwords"];
    }

    /// <summary>
    /// Places the button at x 10 with a fixed width and height, sets its caption, and subscribes
    /// the given handler to its MouseClick event.
    /// </summary>
    Button CreateButton(float y, string text, Control.EventDelegate mouseClick)
    {
        Button button = new GameObject().AddComponent<Button>();
        button.transform.position = new Vector3(10, y, 0);
        button.Width = 15.75f;
        button.Height = 2.75f;
        button.Text = text;
        button.MouseClick += mouseClick;

        return button;
    }

    void PlayButtonMouseClick(Control control)
    {
        Application.LoadLevel("levels scene");
    }

    void RateButtonMouseClick(Control control)
    {
        // Opens the store page in the system browser; this scene stays loaded.
        Application.OpenURL("http://play.google.com/store/apps/details?id=com.lordaren.games.gameaboutpasswords");
    }

    void MoreGamesButtonMouseClick(Control control)
    {
        Application.OpenURL("http://play.google.com/store/apps/developer?id=prilevik");
    }

    #endregion
}

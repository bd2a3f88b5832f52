/*
 * Draws a level button as a colored quad with a left-aligned caption and a white progress track
 * below it. A green fill grows from the track's left edge as Progress rises. Every piece is a
 * child object sized from the control's width and height. Awake builds the progress bar, and
 * OnSizeChanged, OnProgressChanged and OnTextChanged update the existing children in place, so
 * those children must already exist.
 */
using System;
using UnityEngine;

public class LevelsSceneButton : Control
{
    GameObject background;
    GameObject progressBarBackground;
    GameObject progressBar;
    TextMesh textMesh;

    int level;
    float progress;

    #region Properties

    public int Level
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }

    public float Progress
    {
        get
        {
            return progress;
        }
        // Setting Progress resizes the fill at once. Nothing clamps the value, so anything above 1
        // stretches the fill past the white track.
        set
        {
            progress = value;

            OnProgressChanged();
        }
    }

    #endregion

    #region Methods

    public LevelsSceneButton() : base(){}

    public override void Awake()
    {
        base.Awake();

        // Starting at 0 makes the first fill zero-wide until a caller sets Progress.
        progress = 0.0f;

        CreateProgressBar();
    }

    protected override void CreateBackground()
    {
        base.CreateBackground();

        Shader shader = Shader.Find("Sprites/Default");

        background = GameObject.CreatePrimitive(PrimitiveType.Quad);
        background.transform.parent = transform;
        background.transform.localPosition = new Vector3(0, 0, 0);
        background.transform.localScale = new Vector3(width, height, 1);
        background.renderer.material.shader = shader;
        background.renderer.material.color = new Color(0.3f, 0.5f, 0.7f);
    }

    protected override void CreateText()
    {
        base.CreateText();

        Font robotoCondensedRegular = Resources.Load<Font>("RobotoCondensed-Regular");

        textMesh = new GameObject().AddComponent<TextMesh>();
        textMesh.transform.parent = transform;
        // The caption starts a quarter of the height in from the left edge. For width 15.75 and
        // height 3.75 that puts it at x -6.9375 and y 0.703125, above centre.
        textMesh.transform.localPosition = new Vector3(-(width / 2.0f - height / 4.0f), 0.75f * (height / 4.0f), -1);

        textMesh.font = robotoCondensedRegular;
        textMesh.fontSize = 100;
        // Character size scales with height: 1.5 * 0.9375 / 10 = 0.140625 for a height of 3.75.
        textMesh.characterSize = 1.5f * (height / 4.0f) / 10;
        textMesh.anchor = TextAnchor.MiddleLeft;
        textMesh.renderer.material = robotoCondensedRegular.material;
        textMesh.renderer.material.color = new Color(1, 1, 1);
        textMesh.text = "LevelsSceneButton";
    }
    
    void CreateProgressBar()
    {
        Shader shader = Shader.Find("Sprites/Default");

        CreateProgressBarBackground();

        progressBar = GameObject.CreatePrimitive(PrimitiveType.Quad);
        progressBar.transform.parent = transform;
        // The fill's full width is the button width minus 2.2 quarter-heights. Shifting its centre
        // left by (1 - progress) half-widths pins its left edge. With width 15.75, height 3.75 and
        // progress 0.5, the full width is 13.6875, the scale 6.84375 and the centre -3.421875, so
        // the left edge stays at -6.84375.
        progressBar.transform.localPosition = new Vector3(-((1 - progress) * (width - 2.2f * (height / 4.0f)) / 2.0f), -(height / 4.0f), -2);
        progressBar.transform.localScale = new Vector3(progress * (width - 2.2f * (height / 4.0f)), 0.8f * (height / 4.0f), 1);
        progressBar.renderer.material.shader = shader;
        progressBar.renderer.material.color = new Color(0.3f, 0.7f, 0.5f);
    }

    void CreateProgressBarBackground()
    {
        Shader shader = Shader.Find("Sprites/Default");

        progressBarBackground = GameObject.CreatePrimitive(PrimitiveType.Quad);
        progressBarBackground.transform.parent = transform;
        progressBarBackground.transform.localPosition = new Vector3(0, -(height / 4.0f), -1);
        // The track is half a height narrower than the button and a quarter-height tall. At z -1
        // it sits behind the fill at z -2. The fill is 0.2 quarter-heights narrower, leaving a
        // thin white margin on each side.
        progressBarBackground.transform.localScale = new Vector3(width - height / 2.0f, height / 4.0f, 1);
        progressBarBackground.renderer.material.shader = shader;
        progressBarBackground.renderer.material.color = new Color(1, 1, 1);
    }

    protected void OnProgressChanged()
    {
        // Same formulas as CreateProgressBar, so a new Progress moves and rescales the existing
        // fill without rebuilding it.
        progressBar.transform.localPosition = new Vector3(-((1 - progress) * (width - 2.2f * (height / 4.0f)) / 2.0f), -(height / 4.0f), -2);
        progressBar.transform.localScale = new Vector3(progress * (width - 2.2f * (height / 4.0f)), 0.8f * (height / 4.0f), 1);
    }

    protected override void OnSizeChanged()
    {
        base.OnSizeChanged();

        // Repeats each size-dependent placement from creation so the layout follows later Width
        // and Height changes.
        background.transform.localScale = new Vector3(width, height, 1);
        textMesh.transform.localPosition = new Vector3(-(width / 2.0f - height / 4.0f), 0.7f * (height / 4.0f), -1);
        textMesh.characterSize = 1.5f * (height / 4.0f) / 10;
        progressBarBackground.transform.localPosition = new Vector3(0, -(height / 4.0f), -1);
        progressBarBackground.transform.localScale = new Vector3(width - height / 2.0f, height / 4.0f, 1);
        progressBar.transform.localPosition = new Vector3(-((1 - progress) * (width - 2.2f * (height / 4.0f)) / 2.0f), -(height / 4.0f), -2);
        progressBar.transform.localScale = new Vector3(progress * (width - 2.2f * (height / 4.0f)), 0.8f * (height / 4.0f), 1);
    }

    protected override void OnTextChanged()
    {
        base.OnTextChanged();

        // Copies the base text into the TextMesh that actually draws it.
        textMesh.text = text;
    }

    #endregion
}

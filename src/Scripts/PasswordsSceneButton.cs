/*
 * A square password button: a colored quad with a centred number label. BackgroundColor reads and
 * writes the quad's material color, and Password displays its value plus one.
 */
using UnityEngine;

public class PasswordsSceneButton : Control
{
    GameObject background;
    TextMesh textMesh;

    int password;

    #region Properties

    public Color BackgroundColor 
    { 
        get
        {
            return background.renderer.material.color;
        }
        set 
        {
            background.renderer.material.color = value; 
        }
    }

    public int Password
    {
        get
        {
            return password;
        }
        set
        {
            password = value;
            // The label is one-based and written straight to the TextMesh, so textMesh must
            // already exist when Password is set.
            textMesh.text = (password + 1).ToString();
        }
    }

    #endregion

    #region Methods

    public PasswordsSceneButton() : base(){}

    protected override void CreateBackground()
    {
        base.CreateBackground();

        Shader shader = Shader.Find("Sprites/Default");

        // The quad keeps unit scale until OnSizeChanged applies the width and height.
        background = GameObject.CreatePrimitive(PrimitiveType.Quad);
        background.transform.parent = transform;
        background.renderer.material.shader = shader;
        background.renderer.material.color = new Color(0.3f, 0.5f, 0.7f);
    }

    protected override void CreateText()
    {
        base.CreateText();

        Font robotoCondensedRegular = Resources.Load<Font>("RobotoCondensed-Regular");

        textMesh = new GameObject().AddComponent<TextMesh>();
        textMesh.transform.parent = transform;
        // z -1 places the label in front of the quad.
        textMesh.transform.localPosition = new Vector3(0, 0, -1);

        textMesh.font = robotoCondensedRegular;
        textMesh.fontSize = 100;
        // Label size is half the height over 10, giving 0.1875 for the 3.75-tall grid buttons.
        textMesh.characterSize = height / 2.0f / 10;
        textMesh.anchor = TextAnchor.MiddleCenter;
        textMesh.renderer.material = robotoCondensedRegular.material;
        textMesh.renderer.material.color = new Color(1, 1, 1, 0.9f);
        textMesh.text = "PSB";
    }
        
    protected override void OnSizeChanged()
    {
        base.OnSizeChanged();

        background.transform.localScale = new Vector3(width, height, 1);
        textMesh.characterSize = height / 2.0f / 10;
    }

    protected override void OnTextChanged()
    {
        base.OnTextChanged();

        // Keeps the drawn label in step with the base Text; a later Password assignment overwrites
        // it.
        textMesh.text = text;
    }

    #endregion
}

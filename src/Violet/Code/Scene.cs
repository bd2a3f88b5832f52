/*
 * Shared screen setup: this object gets an orthographic camera and an audio listener, the Settings
 * and Translation singletons are made sure to exist, and a top label and back button fill a 3 unit
 * band at the top.
 */
using UnityEngine;


public class Scene : MonoBehaviour
{
  protected Label top;

  protected IconButton backButton;



  public Scene()
  {

  }



  public virtual void Awake()
  {
    gameObject.AddComponent<AudioListener>();

    // On later scenes the surviving instances stay and these new ones destroy themselves.
    new GameObject().AddComponent<Settings>();

    new GameObject().AddComponent<Translation>();



    CreateCamera();

    CreateTop();

    CreateBackButton();



    // The camera sits at x 10 and y -Height/2 with orthographic size Height/2, so it views y 0 to
    // -Height. From z -18, with clip planes 0 and 20, it sees z -18 to 2.
    transform.position = new Vector3(10, -(Settings.MI.Height / 2), -18);
  }

  private void CreateCamera()
  {
    gameObject.AddComponent<Camera>();

    camera.backgroundColor = new Color(1, 1, 1);

    camera.farClipPlane = 20;

    camera.nearClipPlane = 0;

    camera.orthographic = true;

    camera.orthographicSize = Settings.MI.Height / 2;

    // Control.Update finds this camera through Camera.main.
    camera.tag = "MainCamera";
  }

  protected virtual void CreateTop()
  {
    top = new GameObject().AddComponent<Label>();

    top.transform.position = new Vector3(11.5f, -1.5f, 0);

    // With Width 20, the top label spans x 3 to 20, and the 3 unit back button centred at x 1.5
    // covers 0 to 3.
    top.Width = Settings.MI.Width - 3;

    top.Height = 3;
  }

  private void CreateBackButton()
  {
    backButton = new GameObject().AddComponent<IconButton>();

    backButton.Width = 3;

    backButton.Height = 3;

    backButton.IconName = "ic_action_back";

    backButton.transform.position = new Vector3(11.5f - Settings.MI.Width / 2, -1.5f, 0);
  }
}

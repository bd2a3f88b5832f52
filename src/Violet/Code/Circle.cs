/*
 * Builds a flat disc mesh of radius 0.5 centred on this object's origin, for callers to scale.
 */
using UnityEngine;

public class Circle : MonoBehaviour
{
  public Circle()
  {

  }



  public void Awake()
  {
    // The mesh has 36 rim vertices, one every 10 degrees, plus a centre vertex at index 36.
    // Thirty-six triangles fan out from the centre, giving 108 indices.
    Vector3[] vertices = new Vector3[37];

    Vector2[] uv = new Vector2[37];

    int[] triangles = new int[108];

    int angle = 0;

    int ti = 0;

    for (int i = 0; i < 36; i++)
    {
      float x = 0.5f * Mathf.Cos(2 * Mathf.PI / 360 * angle);

      // Negating y orders the rim clockwise as seen from -z, which Unity renders as front-facing.
      float y = -(0.5f * Mathf.Sin(2 * Mathf.PI / 360 * angle));

      vertices[i] = new Vector3(x, y, 0);

      uv[i] = new Vector2(x, y);

      triangles[ti++] = 36;

      triangles[ti++] = i;

      triangles[ti++] = i + 1;



      angle = (angle + 10) % 360;
    }

    vertices[36] = new Vector3(0, 0, 0);

    uv[36] = new Vector2(0, 0);

    // The last triangle's third index was i + 1 = 36, the centre; setting it to 0 closes the fan.
    triangles[107] = 0;



    gameObject.AddComponent<MeshRenderer>();

    renderer.material.shader = Shader.Find("Sprites/Default");



    MeshFilter mf = gameObject.AddComponent<MeshFilter>();

    mf.mesh.Clear();

    mf.mesh.vertices = vertices;

    mf.mesh.uv = uv;

    mf.mesh.triangles = triangles;
  }
}

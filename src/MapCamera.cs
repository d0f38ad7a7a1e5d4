using UnityEngine;

/// <summary>
/// The map's camera (on the map's "Main Camera"). The map scrolls up and down only, so a position
/// moves the camera to its height and keeps the camera's x and z. A finger dragged on the map
/// scrolls it: the point the finger pressed stays under the finger.
/// </summary>
public class MapCamera : MonoBehaviour
{
    Vector3? grab;

    public void SetPosition(Vector3 position)
    {
        transform.position = new Vector3(transform.position.x, position.y, transform.position.z);
    }

    void Update()
    {
        Vector3 under = GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
        if (Input.GetMouseButtonDown(0)) grab = under;
        else if (!Input.GetMouseButton(0)) grab = null;
        else if (grab != null) SetPosition(transform.position + grab.Value - under);
    }
}

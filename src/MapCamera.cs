using UnityEngine;

/// <summary>
/// The map's camera (on the map's "Main Camera"). The map scrolls up and down only, so a position
/// moves the camera to its height and keeps the camera's x and z.
/// </summary>
public class MapCamera : MonoBehaviour
{
    public void SetPosition(Vector3 position)
    {
        transform.position = new Vector3(transform.position.x, position.y, transform.position.z);
    }
}

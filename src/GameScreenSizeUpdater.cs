/*
 * Refits the camera, cups and background once at start for tall screens.
 */
using UnityEngine;

public class GameScreenSizeUpdater : MonoBehaviour
{
    private float cupsY = -6.98f;
    public Transform Cups;
    public Transform Backgrounds;

    void Start()
    {
        // Float division gives 2340/1080 = 2.17, which refits, while 1920/1080 = 1.78 leaves the
        // scene unchanged.
        if ((float)Screen.height / (float)Screen.width >= 2f)
        {
            Camera.main.orthographicSize = 8f;
            Cups.transform.position = new Vector2(0, cupsY);
            Backgrounds.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
    }
}

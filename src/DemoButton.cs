using UnityEngine;

/// <summary>
/// A Yes/No button of the map's level confirmation view. The debug panels only keep references to
/// theirs (YesButton, NoButton); nothing listens to them.
/// </summary>
public class DemoButton : MonoBehaviour
{
}

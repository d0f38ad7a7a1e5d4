/*
 * A component on each list row, holding its request and UI widgets.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeRequestData : MonoBehaviour
{
    public LifeRequest LifeRequest;
    public Toggle Toggle;
    public Text Text0; 
    public Text Text1;
    public RawImage ProfileImage;
}

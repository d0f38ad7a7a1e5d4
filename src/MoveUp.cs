using UnityEngine;

/// <summary>
/// Every callback in this component has an empty body.
/// </summary>
public class MoveUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    /// <summary>
    /// Unity calls this on each physics step while another 2D collider stays inside this trigger.
    /// </summary>
    void OnTriggerStay2D(Collider2D col)
    {
    }
    
	// Update is called once per frame
	void Update () {
		
	}
}

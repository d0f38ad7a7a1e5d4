using UnityEngine;

public class LikeButton : MonoBehaviour {


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// OnMouseDown needs a Collider on this object.
	/// </summary>
	void OnMouseDown()
	{
		// Clicks are ignored while the main camera is below y 271.
		if (Camera.main.gameObject.transform.position.y >= 271) {
			Application.OpenURL ("https://www.facebook.com/examplegamepage");
		}
	}
}

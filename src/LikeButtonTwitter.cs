using UnityEngine;

public class LikeButtonTwitter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		// Clicks are ignored while the MenuPlay panel is open or the camera is below y 271.
		if(GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.activeSelf != true)
		{
		if(Camera.main.gameObject.transform.position.y >=271)
		{
			Application.OpenURL("https://twitter.com/examplegamepage");
			}
		}
	}
}

using UnityEngine;

public class LikeButtonIns : MonoBehaviour {

	public GameObject MainCam;

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown()
	{
		// Clicks are also ignored while the LiveShop panel is open.
		if (GameObject.Find ("Canvas").transform.Find ("LiveShop").gameObject.activeSelf != true) {
			if (Camera.main.gameObject.transform.position.y >= 271) {
				Application.OpenURL ("https://www.instagram.com/examplegamepage/");
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

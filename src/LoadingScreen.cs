using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	public float DestroyTime;
	// Use this for initialization
	void Start () {
	// A DestroyTime of 0 falls back to one second, and Destroy only deactivates the object.
	if(DestroyTime == 0)
		{
		Invoke("Destroy", 1f);
		}
		else
		{
			Invoke("Destroy", DestroyTime);
		}
	}
	void Destroy()
	{
		gameObject.SetActive (false);
	}
}

using UnityEngine;

/// <summary>
/// Holds a static reference to itself that survives scene loads.
/// </summary>
public class LevelCounter : MonoBehaviour {

	public static LevelCounter THIS;
	public static int levelsCounted;

	// Use this for initialization
	void Start () {
	// THIS stays null until Start runs.
	THIS = this;
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

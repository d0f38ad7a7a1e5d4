using UnityEngine;
using UnityEngine.SocialPlatforms;
using Facebook.Unity;
using UnityEngine.UI;

/// <summary>
/// Only holds login and logout button references; no behaviour runs here.
/// </summary>
public class login : MonoBehaviour {

	public GameObject login_btn;
	public GameObject logout_btn;

void Start () {//游戏开始时执行一次
	}
	
	// Update is called once per frame
	void Update () {
	}
}

/*
 * Holds the sprites, backgrounds, in-app and ad settings set in the inspector, and exposes them
 * through the static THIS, which stays null until this object's Start runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelEditorBase : MonoBehaviour {

	public static LevelEditorBase THIS;
	public Sprite[] sprites;
	public Sprite[] backgrounds;

	public bool enableInApps;
	public bool enableUnityAds;
	public bool enableGoogleMobileAds;

	public string[] InAppIDs;

	public int rewardedGems;


	public string admobUIDAndroid;
	public string admobUIDIOS;
	public bool enableChartboostAds;

	public List<AdEvents> adsEvents = new List<AdEvents>();

	// Use this for initialization
	void Start () {
	THIS=this;
	}
}

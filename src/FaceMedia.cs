/*
 * Opens a fixed social page when this object is clicked, unless a menu, shop, settings, tutorial
 * or remove-ads panel is open.
 */
using UnityEngine;


public class FaceMedia : MonoBehaviour 
{
    void Start () 
	{

    }

    void Update ()
	{
    
    }

    public void OnMouseDown ()
	{
        // Each named panel must exist under Canvas, and any open one blocks the link.
        if(!GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.activeSelf && 
		   !GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.activeSelf && 
		   !GameObject.Find("Canvas").transform.Find("MenuSettings").gameObject.activeSelf && 
		   !GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf && 
		   !GameObject.Find("Canvas").transform.Find("Tutorial").gameObject.activeSelf && 
		   !GameObject.Find("Canvas").transform.Find("RemoveAdsShop").gameObject.activeSelf)
		{
			Application.OpenURL("https://social.example/bubblegame");
		}
	}
}

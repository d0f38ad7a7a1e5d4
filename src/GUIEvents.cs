/*
 * Forwards button presses to FBLoginDeneme.THIS. Objects named FaceBook, Share or FaceBookLogout
 * check every frame and hide themselves while LevelManager.THIS.FacebookEnable is false.
 */
using UnityEngine;

public class GUIEvents : MonoBehaviour 
{

    void Update()
    {
        if(name=="FaceBook" || name=="Share" || name == "FaceBookLogout")
        {
            if(!LevelManager.THIS.FacebookEnable)
            {
                gameObject.SetActive(false);
            }
        }
    }
    public void FaceBookLogin () 
	{
        FBLoginDeneme.THIS.CallFBLogin ();
	}
    public void FaceBookLogout()
    {
        FBLoginDeneme.THIS.CallFBLogout();
    }
    public void Share ()
    {
	}
}

/*
 * Shows either a placeholder rooster image or the player's profile picture, depending on
 * connectivity and Facebook login. It redraws the picture whenever NetworkManager raises
 * OnPlayerPictureLoaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerAvatar : MonoBehaviour, IAvatarLoader
{
    public static PlayerAvatar instance;
    public Image image;
    public GameObject imageRooster;
    public GameObject imageAvatar;
    // Start is called before the first frame update
    void Start()
    {
        // Only the first instance is stored in the static field. Later instances are left
        // unreferenced.
        if (instance == null)
        {
            instance = this;
        }

        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            imageRooster.gameObject.SetActive(true);
            imageAvatar.gameObject.SetActive(false);
        }
        else
        {
            if (Facebook.Unity.FB.IsLoggedIn)
            {
                imageRooster.gameObject.SetActive(false);
                imageAvatar.gameObject.SetActive(true);
                // ShowPicture uses whatever InitScript.profilePic holds 2.5 seconds later.
                Invoke(nameof(ShowPicture), 2.5f);
            }
            else
            {
                imageRooster.gameObject.SetActive(true);
                imageAvatar.gameObject.SetActive(false);
            }
        }

        
    }

    private void OnEnable()
    {
        // Subscribing here and removing the handler in OnDisable stops the static event from
        // calling into a disabled object.
        NetworkManager.OnPlayerPictureLoaded += ShowPicture;
        Invoke(nameof(ShowPicture),2.5f);
    }

    private void OnDisable()
    {
        NetworkManager.OnPlayerPictureLoaded -= ShowPicture;
    }

    public void ShowPicture()
    {
        image.sprite = InitScriptName.InitScript.profilePic;
        image.enabled = true;
    }
}

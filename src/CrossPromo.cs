/*
 * Shows one cross-promotion panel at a time and opens a link for whichever panel is showing.
 * OpenCross first hides every entry of both arrays through ContentClose, then activates the pair
 * at the same index for a recognised name. gameCross and gameText must therefore be index-aligned
 * and hold at least four entries. GoToLink later reads which gameCross entry is active to choose a
 * URL, and uses a separate set of links when the AdmostStart amazon flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrossPromo : MonoBehaviour
{
    public GameObject[] gameCross;
    public GameObject[] gameText;
    string activeCross;

    void OnEnable()
    {
       
    }

    public void OpenCross(string gameName)
    {
        // Closing first leaves at most one panel pair active after the call, and a name matching
        // none of the four branches leaves everything hidden.
        ContentClose();
        if (gameName == "BubblePopland")
        {
            Debug.LogError("popland");
            gameCross[0].SetActive(true);
            gameText[0].SetActive(true);
        }
        else if (gameName == "GummyDash")
        {
            Debug.LogError("gummy");
            gameCross[1].SetActive(true);
            gameText[1].SetActive(true);
        }
        else if (gameName == "BubbleFriends")
        {
            Debug.LogError("friends");
            gameCross[2].SetActive(true);
            gameText[2].SetActive(true);
        }
        else if (gameName == "Solitaire")
        {
            Debug.LogError("Solitiare");
            gameCross[3].SetActive(true);
            gameText[3].SetActive(true);
        }

        // The name is stored even when no branch matched.
        activeCross = gameName;
    }

    void ContentClose()
    {
        // Every element of both arrays must be assigned, since a null entry throws here.
        for (int i = 0; i < gameCross.Length; i++)
        {
            if (gameCross[i].activeSelf)
                gameCross[i].SetActive(false);
        }
        for (int i = 0; i < gameText.Length; i++)
        {
            if (gameText[i].activeSelf)
                gameText[i].SetActive(false);
        }
    }
    public void GoToLink()
    {
        // The amazon flag picks between two link sets. Each branch tests gameCross entries in
        // index order and opens the first active one, and nothing opens if none is active.
        if (!AdmostStart.Instance.amazon)
        {

            if (gameCross[0].activeSelf)
            {
                Application.OpenURL("https://promo.example/popland?campaign=Popland_Cross_Promo");

            }
            else if (gameCross[1].activeSelf)
            {
                Application.OpenURL("https://promo.example/gummydash?campaign=GummyDash_Cross_Promo");
            }
            else if (gameCross[2].activeSelf)
            {
                Application.OpenURL("https://promo.example/bubblefriends?campaign=BubbleFriends_Cross_Promo");
            }
            else if (gameCross[3].activeSelf)
            {
                Application.OpenURL("https://promo.example/solitaire");
            }
        }
        else
        {
            if (gameCross[0].activeSelf)
            {
                Application.OpenURL("https://store.example/popland");
            }
            else if (gameCross[1].activeSelf)
            {
                Application.OpenURL("https://store.example/gummydash");
            }
            else if (gameCross[2].activeSelf)
            {
                Application.OpenURL("https://store.example/bubblefriends");
            }
        }

    }
}

/*
 * Lets a chest on the map respond to a tap by opening one of two reward panels under the scene's
 * Canvas. If the saved progress level has reached the chest's threshold, the claim panel opens; if
 * not, a locked gift preview opens with a localized "complete level N" message. Start caches both
 * panels. OnMouseDown ignores the tap while any active object tagged UI exists, and otherwise
 * calls OpenChestGift, which picks the threshold and the ChestGift arguments from the chest's
 * GameObject name. OnEnable separately starts the chest's Animator and arrow when the saved level
 * equals a value in MapScreen.chestOpenLevel. Progress is always read from the PlayerPrefs key
 * lastOpenedLevel, which reads as 0 when never saved, so on fresh data every named chest opens
 * locked.
 */
using UnityEngine;

/// <summary>
/// Attach to each chest object on the map. Unity calls OnMouseDown only for an object with a
/// collider, and the object's name must be exactly one of Chest1 through Chest92, since
/// OpenChestGift chooses its case by name and has no default.
/// </summary>
public class ChestMap : MonoBehaviour
{
    /// <summary>
    /// The locked-preview panel, cached in Start from the Canvas child ChestGift. Its Image/Label
    /// child carries the "complete level N" text. OpenChestGift uses this field directly, so Start
    /// must have run before the first tap reaches it.
    /// </summary>
    private GameObject GiftScreen;
    /// <summary>
    /// The claim panel, cached in Start from the Canvas child Claimscreen. Every case of
    /// OpenChestGift rewrites its reward text after the branch, on both paths, so the panel holds
    /// the amounts of the most recently tapped chest even while it stays hidden.
    /// </summary>
    private GameObject claimScreen;
    /// <summary>
    /// Threshold of the chest handled most recently by OpenChestGift. The matching case sets it
    /// first and passes it to TextLocalization. The comparison repeats the same number as a
    /// literal, so the two must change together. Because it is public it shows in the Inspector,
    /// but the next tap on a named chest overwrites any value set there.
    /// </summary>
    public int claimlevel;

    /// <summary>
    /// On the first activation Unity runs OnEnable before Start, which is why OnEnable reads only
    /// PlayerPrefs and its own components and never these cached panels.
    /// </summary>
    private void Start()
    {
        // GameObject.Find sees only active objects, so the Canvas must be active when Start runs.
        // Transform.Find, by contrast, also finds inactive children, so both panels can sit hidden
        // in the hierarchy until a tap activates them.
        GiftScreen = GameObject.Find("Canvas").transform.Find("ChestGift").gameObject;
        // Transform.Find compares names exactly, so the hierarchy child must be spelled
        // Claimscreen, with a lower-case s, for this lookup to succeed.
        claimScreen = GameObject.Find("Canvas").transform.Find("Claimscreen").gameObject;
    }

    /// <summary>
    /// Handles a press on this chest's collider. A tap is accepted only when no active object
    /// tagged UI exists; GameObject.FindWithTag returns only active objects, so a hidden popup
    /// tagged UI does not block the chest.
    /// </summary>
    void OnMouseDown()
    {
        GameObject uiHelper = null;

        // Only the presence of a UI-tagged object matters: uiHelper serves as a flag, and the
        // object it refers to is never used further.
        if (GameObject.FindWithTag("UI") != null)
        {
            uiHelper = GameObject.FindWithTag("UI");
        }

        if (uiHelper == null)
        {
            // The click sound plays only for an accepted tap, before any panel opens.
            // SoundBase.Instance must be present in the scene with an AudioSource on the same
            // object, because GetComponent is dereferenced directly.
            SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
            // Which panel opens, and with which rewards, is decided inside from this object's name
            // and the saved level.
            OpenChestGift(0,0,0,0,0);
        }
    }

    void OnPress(bool press)
    {
    }

    /// <summary>
    /// Runs each time the chest becomes active. It compares lastOpenedLevel (0 if never saved) with
    /// each value in MapScreen.chestOpenLevel. On an exact match it enables this chest's Animator
    /// and shows its ChestArrowOpen child. Example: if the list contains 8 and the saved level is
    /// 8, the chest animates; at 9 nothing changes. The test uses only the saved level and the
    /// shared list, not this chest's name or threshold, and this method never switches the Animator
    /// or arrow back off.
    /// </summary>
    void OnEnable()
    {
        foreach (int i in MapScreen.chestOpenLevel)
        {
            // PlayerPrefs is read again on each pass. The loop does not stop at the first match;
            // later matches just set the same state again.
            if (PlayerPrefs.GetInt("lastOpenedLevel") == i)
            {
                // The Animator must sit on this same GameObject. It can be left disabled in the
                // scene so that the chest stays still until a match here enables it.
                Animator chestAnim = gameObject.GetComponent<Animator>();
                chestAnim.enabled = true;

                // Transform.Find also reaches an inactive child, which lets ChestArrowOpen start
                // hidden and be switched on here.
                gameObject.transform.Find("ChestArrowOpen").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Picks the chest's data by a switch on gameObject.name, so renaming a chest object silently
    /// changes or removes its reward. Each case has one shape. First it sets claimlevel. If
    /// lastOpenedLevel is at least that value, it activates the claim panel and calls its
    /// ChestGift.OpenChestGift with (chest number, reward1 slot, second slot, 1, 1). Otherwise it
    /// activates the gift panel, makes the same call ending in 0, 0, shows the Label and fills it
    /// via TextLocalization. Then, on either path, it writes the claim panel's amount text.
    /// </summary>
    public void OpenChestGift(int chest, int reward1, int reward2, int buttons, int icons)
    {
        
        // In every case the second ChestGift argument equals the reward1 index the case writes
        // after the branch. A third argument of 2 or 3 equals the reward2 index it writes; cases
        // passing 4 write no reward2 text. Slot 1 takes a Lean Localization phrase such as "1 hrs"
        // under etiket/Text, while slots 2 and 3 take a plain "+n" on their Text child. Keep these
        // pairs in step when adding or editing a chest. A name outside this list matches no case,
        // and the tap does nothing beyond the click sound.
        switch (gameObject.name)
        {
            // Chest1: threshold 8, single reward in slot 1. Worked example: with a saved level of
            // 8, the test 8 >= 8 holds and the claim panel opens; with 7 the gift panel opens and
            // reads level 8.
            case "Chest1":
                // Assigned before the comparison so that the locked path can pass this chest's own
                // number to TextLocalization.
                claimlevel = 8;
                // The saved level is read again on every tap, so progress saved since the previous
                // tap takes effect at once. The comparison is >=, so reaching the threshold level
                // itself is enough.
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 8)
                {
                    // The panel is activated before the ChestGift call, so Unity has already run
                    // any OnEnable on that object when the call configures it.
                    claimScreen.gameObject.SetActive(true);
                    // The two ChestGift calls in a case share their first three arguments and
                    // differ only in the trailing pair: 1, 1 here on the claim path and 0, 0 on
                    // the locked path.
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(1, 1, 4, 1,1);
                }
                else
                {
                    // On the locked path only the preview panel is activated. The claim panel
                    // stays as it was, but its text is still rewritten after the branch.
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(1, 1, 4, 0,0);

                    // The Label is shown before its text is set. TextLocalization reaches it again
                    // through the same Image/Label path on the gift panel, so both lookups depend
                    // on that hierarchy.
                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    // With claimlevel 8 and GameLanguage English, the label becomes "To take your
                    // gift, complete level 8.".
                    TextLocalization(claimlevel);
                }
                // Runs after the branch, so it applies on both paths. Slot 1's amount is a
                // duration looked up by the phrase name "6 hrs"; of all the cases, only this one
                // uses that phrase.
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("6 hrs");
                break;
            // Chest2: threshold 15, single reward in slot 2, which receives "+1" after the branch.
            // A saved level of 14 keeps it locked and the label shows 15.
            case "Chest2":
                claimlevel = 15;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 15)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(2, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(2, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                // Slots 2 and 3 keep their text on a direct Text child. Slot 1 nests it one level
                // deeper, under etiket, as the Chest1 case shows.
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest3: threshold 22, single reward in slot 3 with "+1".
            case "Chest3":
                claimlevel = 22;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 22)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(3, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(3, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest4: threshold 30, slot 2 with "+2". Chest2 writes the same slot with "+1", so
            // the claim panel text always reflects whichever chest was tapped last.
            case "Chest4":
                claimlevel = 30;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 30)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(4, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(4, 2, 4, 0,0);
                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest5: threshold 37, slot 3 with "+1". The first five thresholds (8, 15, 22, 30,
            // 37) are 7 or 8 levels apart.
            case "Chest5":
                claimlevel = 37;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 37)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(5, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(5, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest6: threshold 60, 23 above Chest5; slot 2 with "+1".
            case "Chest6":
                claimlevel = 60;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 60)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(6, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(6, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest7: threshold 90, slot 3 with "+2". From here through Chest12 the thresholds
            // rise by 30: 90, 120, 150, 180, 210, 240.
            case "Chest7":
                claimlevel = 90;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 90)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(7, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(7, 3, 4, 0,0);
                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest8: threshold 120, slot 1, whose etiket text is set from the phrase "2 hrs".
            case "Chest8":
                claimlevel = 120;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 120)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(8, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(8, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                // The phrase name is the lookup key passed to Lean Localization, so editing it
                // here means the localization data needs a matching entry.
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs");
                
                break;
            // Chest9: threshold 150, slot 2 with "+1".
            case "Chest9":
                claimlevel = 150;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 150)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(9, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(9, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest10: threshold 180, slot 3 with "+1".
            case "Chest10":
                claimlevel = 180;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 180)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(10, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(10, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest11: threshold 210, slot 2 with "+2".
            case "Chest11":
                claimlevel = 210;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 210)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(11, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(11, 2, 4, 0,0);
                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest12: threshold 240, slot 3 with "+1". A saved level of 239 shows the locked
            // preview reading 240.
            case "Chest12":
                claimlevel = 240;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 240)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(12, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(12, 3, 4, 0,0);
                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest13: threshold 275, 35 above Chest12; slot 1 with the phrase "2 hrs".
            case "Chest13":
                claimlevel = 275;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 275)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(13, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(13, 1, 4, 0,0);
                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs");
                break;
            // Chest14: threshold 310, slot 2 with "+2".
            case "Chest14":
                claimlevel = 310;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 310)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(14, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(14, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest15: threshold 350, 40 above Chest14; slot 1 with the phrase "1 hrs".
            case "Chest15":
                claimlevel = 350;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 350)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(15, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(15, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                
                break;
            // Chest16: threshold 390, and the first chest with two rewards. ChestGift receives 2
            // and 3, and after the branch reward1 slot 2 gets "+1" and reward2 slot 3 gets "+1".
            case "Chest16":
                claimlevel = 390;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 390)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(16, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(16, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                // Lays the gift panel's two reward objects side by side, at local x -127 and x
                // 127, both at y -95. This runs on both paths, even though only the locked path
                // activates the gift panel. The single-reward cases never set these positions.
                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0); 
                break;
            // Chest17: threshold 430, single reward in slot 1 with "1 hrs".
            case "Chest17":
                claimlevel = 430;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 430)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(17, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(17, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest18: threshold 470, slot 3 with "+2".
            case "Chest18":
                claimlevel = 470;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 470)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(18, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(18, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest19: threshold 510, slot 2 with "+2".
            case "Chest19":
                claimlevel = 510;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 510)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(19, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(19, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest20: threshold 555, slot 1 with "2 hrs". Its reached branch also touches the
            // gift panel.
            case "Chest20":
                claimlevel = 555;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 555)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(20, 1, 4, 1,1);
                    // Only this claim path also configures the gift panel, with the claim pair 1,
                    // 1. It does not activate that panel, so the gift panel shows chest 20's data
                    // only if it was already active.
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(20, 1, 4, 1, 1);

                    // Hides the level message on the gift panel. Each locked branch turns the
                    // Label back on with SetActive(true) before setting its text, so a later
                    // locked tap still shows its message.
                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(false);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(20, 1, 4, 0,0);
                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs");
                
                break;
            // Chest21: threshold 600, two rewards. Reward1 slot 2 gets "+2" and reward2 slot 3
            // gets "+1".
            case "Chest21":
                claimlevel = 600;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 600)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(21, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(21, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                // Same side-by-side layout as Chest16, on slots 2 and 3.
                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                break;
            // Chest22: threshold 645, two rewards on a different slot pair. Reward1 slot 1 gets
            // the duration "1 hrs" and reward2 slot 2 gets "+1", matching ChestGift arguments 1
            // and 2.
            case "Chest22":
                claimlevel = 645;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 645)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(22, 1, 2, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(22, 1, 2, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                claimScreen.GetComponent<ChestGift>().reward2[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                // This layout moves reward1[1] and reward2[2] instead of [2] and [3], so the
                // objects positioned always follow the slot pair chosen in the ChestGift call.
                GiftScreen.GetComponent<ChestGift>().reward1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[2].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                break;
            // Chest23: threshold 690, slot 3 with "+2".
            case "Chest23":
                claimlevel = 690;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 690)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(23, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(23, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest24: threshold 735, slot 1 with "3 hrs"; no other case uses this phrase.
            case "Chest24":
                claimlevel = 735;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 735)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(24, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(24, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("3 hrs");
                break;
            // Chest25: threshold 780, slot 2 with "+2".
            case "Chest25":
                claimlevel = 780;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 780)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(25, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(25, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest26: threshold 825. Reward1 slot 2 gets "+1" and reward2 slot 3 gets "+2".
            case "Chest26":
                claimlevel = 825;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 825)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(26, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(26, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";

                // Places the gift panel's slot 2 and slot 3 objects at -127 and 127 on x, as
                // Chest16 does.
                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                break;
            // Chest27: threshold 870. Reward1 slot 1 gets "2 hrs" and reward2 slot 2 gets "+2",
            // the same slot pair as Chest22.
            case "Chest27":
                claimlevel = 870;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 870)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(27, 1, 2, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(27, 1, 2, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs");
                claimScreen.GetComponent<ChestGift>().reward2[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";

                // Moves the slot 1 and slot 2 objects, matching the arguments 1 and 2 passed
                // above.
                GiftScreen.GetComponent<ChestGift>().reward1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[2].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                break;
            // Chest28: threshold 915. Reward1 slot 2 gets "+1" and reward2 slot 3 gets "+2".
            case "Chest28":
                claimlevel = 915;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 915)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(28, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(28, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                break;
            // Chest29: threshold 960, slot 2 with "+2".
            case "Chest29":
                claimlevel = 960;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 960)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(29, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(29, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest30: threshold 1000, 40 above Chest29 where its neighbours are 45 apart; slot 1
            // with "1 hrs".
            case "Chest30":
                claimlevel = 1000;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1000)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(30, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(30, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest31: threshold 1045, slot 2 with "+2".
            case "Chest31":
                claimlevel = 1045;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1045)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(31, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(31, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest32: threshold 1090. Reward1 slot 2 gets "+3" and reward2 slot 3 gets "+1".
            case "Chest32":
                claimlevel = 1090;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1090)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(32, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(32, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);

                break;
            // Chest33: threshold 1135, slot 1 with "2 hrs".
            case "Chest33":
                claimlevel = 1135;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1135)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(33, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(33, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs");
                break;
            // Chest34: threshold 1180. Reward1 slot 2 gets "+1" and reward2 slot 3 gets "+2".
            case "Chest34":
                claimlevel = 1180;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1180)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(34, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(34, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);

                break;
            // Chest35: threshold 1225, slot 2 with "+1".
            case "Chest35":
                claimlevel = 1225;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1225)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(35, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(35, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest36: threshold 1270. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest36":
                claimlevel = 1270;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1270)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(36, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(36, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest37: threshold 1314, 44 above Chest36. Reward1 slot 2 gets "+1" and reward2 slot
            // 3 gets "+3".
            case "Chest37":
                claimlevel = 1314;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1314)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(37, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(37, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest38: threshold 1360. Reward2 slot 2 gets "+2" and reward1 slot 1 gets "2 hrs".
            case "Chest38":
                claimlevel = 1360;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1360)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(38, 1, 2, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(38, 1, 2, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                // The reward2 text is written before the reward1 text here. The order has no
                // effect, because the two writes touch different objects.
                claimScreen.GetComponent<ChestGift>().reward2[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs");

                GiftScreen.GetComponent<ChestGift>().reward1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[2].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest39: threshold 1405, slot 3 with "+2".
            case "Chest39":
                claimlevel = 1405;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1405)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(39, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(39, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest40: threshold 1450, with a third slot pairing, 1 and 3. Reward1 slot 1 gets "1
            // hrs" and reward2 slot 3 gets "+1".
            case "Chest40":
                claimlevel = 1450;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1450)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(40, 1, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(40, 1, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                // The layout moves reward1[1] and reward2[3], again following the ChestGift
                // arguments 1 and 3.
                GiftScreen.GetComponent<ChestGift>().reward1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest41: threshold 1494. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest41":
                claimlevel = 1494;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1494)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(41, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(41, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest42: threshold 1540, slot 1 with "1 hrs".
            case "Chest42":
                claimlevel = 1540;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1540)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(42, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(42, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest43: threshold 1585, slot 2 with "+1".
            case "Chest43":
                claimlevel = 1585;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1585)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(43, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(43, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest44: threshold 1630, slot 2 with "+2".
            case "Chest44":
                claimlevel = 1630;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1630)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(44, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(44, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest45: threshold 1674, slot 1 with "1 hrs".
            case "Chest45":
                claimlevel = 1674;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1674)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(45, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(45, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest46: threshold 1720. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest46":
                claimlevel = 1720;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1720)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(46, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(46, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest47: threshold 1765, slot 2 with "+3".
            case "Chest47":
                claimlevel = 1765;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1765)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(47, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(47, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";
                break;
            // Chest48: threshold 1810, slot 3 with "+3".
            case "Chest48":
                claimlevel = 1810;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1810)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(48, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(48, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";
                break;
            // Chest49: threshold 1854. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest49":
                claimlevel = 1854;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1854)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(49, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(49, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest50: threshold 1900, slot 1 with "1 hrs".
            case "Chest50":
                claimlevel = 1900;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1900)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(50, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(50, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest51: threshold 1945, slot 2 with "+1".
            case "Chest51":
                claimlevel = 1945;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 1945 )
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(51, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(51, 2, 4, 0,0);
                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                break;
            // Chest52: threshold 2000, 55 above Chest51; slot 3 with "+2". From here the
            // thresholds rise by exactly 50 per chest, so Chest92 sits at 2000 + 40 × 50 = 4000.
            case "Chest52":
                claimlevel = 2000;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2000)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(52, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(52, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest53: threshold 2050. Reward1 slot 2 gets "+1" and reward2 slot 3 gets "+3".
            case "Chest53":
                claimlevel = 2050;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2050)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(53, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(53, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest54: threshold 2100. Reward2 slot 2 gets "+2" and reward1 slot 1 gets "2 hrs",
            // written in the same reversed order as Chest38.
            case "Chest54":
                claimlevel = 2100;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2100)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(54, 1, 2, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(54, 1, 2, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward2[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs");

                GiftScreen.GetComponent<ChestGift>().reward1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[2].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);

                break;
            // Chest55: threshold 2150, slot 3 with "+2".
            case "Chest55":
                claimlevel = 2150;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2150)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(55, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(55, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest56: threshold 2200, the 1-and-3 pairing of Chest40. Reward1 slot 1 gets "1 hrs"
            // and reward2 slot 3 gets "+1".
            case "Chest56":
                claimlevel = 2200;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2200)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(56, 1, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(56, 1, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest57: threshold 2250. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest57":
                claimlevel = 2250;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2250)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(57, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(57, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest58: threshold 2300, slot 1 with "1 hrs".
            case "Chest58":
                claimlevel = 2300;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2300)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(58, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(58, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest59: threshold 2350, slot 2 with "+1".
            case "Chest59":
                claimlevel = 2350;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2350)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(59, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(59, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest60: threshold 2400, slot 2 with "+2".
            case "Chest60":
                claimlevel = 2400;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2400)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(60, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(60, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest61: threshold 2450, slot 1 with "1 hrs".
            case "Chest61":
                claimlevel = 2450;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2450)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(61, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(61, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest62: threshold 2500. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest62":
                claimlevel = 2500;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2500)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(62, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(62, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest63: threshold 2550, slot 2 with "+3".
            case "Chest63":
                claimlevel = 2550;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2550)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(63, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(63, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";
                break;
            // Chest64: threshold 2600, slot 3 with "+3".
            case "Chest64":
                claimlevel = 2600;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2600)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(64, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(64, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";
                break;
            // Chest65: threshold 2650. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest65":
                claimlevel = 2650;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2650)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(65, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(65, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest66: threshold 2700, slot 1 with "1 hrs".
            case "Chest66":
                claimlevel = 2700;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2700)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(66, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(66, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest67: threshold 2750, slot 2 with "+1".
            case "Chest67":
                claimlevel = 2750;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2750)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(67, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(67, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest68: threshold 2800, slot 3 with "+2".
            case "Chest68":
                claimlevel = 2800;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2800)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(68, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(68, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest69: threshold 2850, slot 2 with "+2".
            case "Chest69":
                claimlevel = 2850;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2850)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(69, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(69, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest70: threshold 2900, slot 1 with "1 hrs".
            case "Chest70":
                claimlevel = 2900;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2900)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(70, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(70, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest71: threshold 2950. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest71":
                claimlevel = 2950;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 2950)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(71, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(71, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest72: threshold 3000, slot 2 with "+3". A saved level of 2999 still shows the
            // locked label reading 3000.
            case "Chest72":
                claimlevel = 3000;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3000)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(72, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(72, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";
                break;
            // Chest73: threshold 3050, slot 3 with "+3".
            case "Chest73":
                claimlevel = 3050;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3050)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(73, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(73, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";
                break;
            // Chest74: threshold 3100. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest74":
                claimlevel = 3100;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3100)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(74, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(74, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest75: threshold 3150, slot 1 with "1 hrs".
            case "Chest75":
                claimlevel = 3150;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3150)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(75, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(75, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest76: threshold 3200, slot 2 with "+1".
            case "Chest76":
                claimlevel = 3200;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3200)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(76, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(76, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest77: threshold 3250, slot 3 with "+2".
            case "Chest77":
                claimlevel = 3250;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3250)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(77, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(77, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest78: threshold 3300. Reward1 slot 2 gets "+1" and reward2 slot 3 gets "+3".
            case "Chest78":
                claimlevel = 3300;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3300)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(78, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(78, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest79: threshold 3350, the 1-and-2 pairing. Reward2 slot 2 gets "+2" and reward1
            // slot 1 gets "2 hrs".
            case "Chest79":
                claimlevel = 3350;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3350)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(79, 1, 2, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(79, 1, 2, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward2[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("2 hrs");

                GiftScreen.GetComponent<ChestGift>().reward1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[2].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);

                break;
            // Chest80: threshold 3400, slot 3 with "+2".
            case "Chest80":
                claimlevel = 3400;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3400)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(80, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(80, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest81: threshold 3450, the 1-and-3 pairing. Reward1 slot 1 gets "1 hrs" and
            // reward2 slot 3 gets "+1".
            case "Chest81":
                claimlevel = 3450;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3450)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(81, 1, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(81, 1, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest82: threshold 3500. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest82":
                claimlevel = 3500;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3500)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(82, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(82, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest83: threshold 3550, slot 1 with "1 hrs".
            case "Chest83":
                claimlevel = 3550;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3550)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(83, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(83, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest84: threshold 3600, slot 2 with "+1".
            case "Chest84":
                claimlevel = 3600;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3600)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(84, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(84, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
            // Chest85: threshold 3650, slot 2 with "+2".
            case "Chest85":
                claimlevel = 3650;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3650)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(85, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(85, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                break;
            // Chest86: threshold 3700, slot 1 with "1 hrs".
            case "Chest86":
                claimlevel = 3700;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3700)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(86, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(86, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest87: threshold 3750. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest87":
                claimlevel = 3750;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3750)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(87, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(87, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest88: threshold 3800, slot 2 with "+3".
            case "Chest88":
                claimlevel = 3800;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3800)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(88, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(88, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";
                break;
            // Chest89: threshold 3850, slot 3 with "+3".
            case "Chest89":
                claimlevel = 3850;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3850)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(89, 3, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(89, 3, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+3";
                break;
            // Chest90: threshold 3900. Reward1 slot 2 gets "+2" and reward2 slot 3 gets "+1".
            case "Chest90":
                claimlevel = 3900;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3900)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(90, 2, 3, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(90, 2, 3, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);
                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+2";
                claimScreen.GetComponent<ChestGift>().reward2[3].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";

                GiftScreen.GetComponent<ChestGift>().reward1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127, -95, 0);
                GiftScreen.GetComponent<ChestGift>().reward2[3].GetComponent<RectTransform>().localPosition = new Vector3(127, -95, 0);
                
                break;
            // Chest91: threshold 3950, slot 1 with "1 hrs".
            case "Chest91":
                claimlevel = 3950;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 3950)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(91, 1, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(91, 1, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[1].transform.Find("etiket").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = Lean.LeanLocalization.GetTranslationText("1 hrs");
                break;
            // Chest92: threshold 4000, the highest here; slot 2 with "+1". With a saved level of
            // 4000 or more, every named chest takes the claim path.
            case "Chest92":
                claimlevel = 4000;
                if (PlayerPrefs.GetInt("lastOpenedLevel") >= 4000)
                {
                    claimScreen.gameObject.SetActive(true);
                    claimScreen.GetComponent<ChestGift>().OpenChestGift(92, 2, 4, 1,1);
                }
                else
                {
                    GiftScreen.gameObject.SetActive(true);
                    GiftScreen.GetComponent<ChestGift>().OpenChestGift(92, 2, 4, 0,0);

                    GiftScreen.transform.Find("Image").transform.Find("Label").gameObject.SetActive(true);
                    TextLocalization(claimlevel);

                }
                claimScreen.GetComponent<ChestGift>().reward1[2].transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "+1";
                break;
        }
    }

    /// <summary>
    /// Called only from the locked branches of OpenChestGift, after the gift panel's Label has been
    /// shown. It sets that Label's text to a sentence in the language named by the PlayerPrefs
    /// string GameLanguage, inserting leveltext where that language's sentence places the level
    /// number. Twelve language names are handled. For any other value, or an unset key, no case
    /// matches and the label keeps its previous text, which may still name another chest's level.
    /// </summary>
    void TextLocalization(int leveltext)
    {
        // A C# switch on a string compares exactly and case-sensitively, so a stored value such as
        // "english" falls through every case.
        switch (PlayerPrefs.GetString("GameLanguage"))
        {
            case "English":
                // String concatenation turns the int into its decimal digits; leveltext 22 gives
                // "To take your gift, complete level 22.".
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "To take your gift, complete level " + leveltext + ".";
                break;
            case "Turkish":
                // In this string the number comes first, followed directly by a dot and the rest
                // of the sentence, so 22 begins the label as "22.".
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = leveltext + ". seviyeyi tamamla, hediyeni al";
                break;
            case "Chinese":
                // Here the number sits between two fragments of the sentence, with a space on each
                // side of it.
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "要领取您的礼物，请完成第 " + leveltext + " 关。";
                break;
            case "French":
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "Pour obtenir votre cadeau, finissez le niveau " + leveltext + ".";
                break;
            case "Spanish":
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "Para que ganes tu regalo, completa el nivel " + leveltext + ".";
                break;
            case "Japanese":
                // As with the Chinese text, the level is placed mid-sentence between spaces.
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "レベル " + leveltext + " を完了してギフトを受け取ってください。";
                break;
            case "Portuguese":
                // The number is inserted before the rest of the sentence, rather than at the end
                // as in the English text.
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "Conclua o nível " + leveltext + " para pegar seu presente. ";
                break;
            case "Korean":
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "선물을 받으려면 " + leveltext + " 레벨을 완료하세요. ";
                break;
            case "Russian":
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "Чтобы получить подарок, пройди уровень " + leveltext + ". ";
                break;
            case "Arabic":
                // The Arabic text is joined in the same logical order as the others. This method
                // applies no shaping or direction handling; the result is whatever the Text
                // component renders.
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "للحصول على هديتك، استكمل المستوى " + leveltext + ".";
                break;
            case "German":
                // The level number sits mid-sentence, between the word for level and the rest of
                // the sentence.
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "Schließe Level " + leveltext + " ab, um dein Geschenk zu erhalten.";
                break;
            case "Italian":
                GiftScreen.transform.Find("Image").transform.Find("Label").GetComponent<UnityEngine.UI.Text>().text = "Per prendere il tuo regalo, completa il livello " + leveltext + ".";
                break;

        }
    }
   
}

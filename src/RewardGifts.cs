/*
 * Each time this object is enabled, it reads the integer stored under the "RG_number" PlayerPrefs
 * key and uses it to choose one entry of rewardgift1 and one entry of rewardgift2 to show.
 * OnEnable maps each odd value from 1 to 53 to a pair of indices. It passes that pair to
 * OpenChestGift, which hides every other entry, and then positions the shown entries. On the
 * object named "RewardMenuGift" it also writes the entries' label text. OnDisable moves the first
 * four rewardgift1 entries back to one shared spot before the next enable lays them out again. All
 * three methods share both arrays, and OpenChestGift needs each array to hold at least five
 * entries.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Several instances of this component can exist: the one whose GameObject is named
/// "RewardMenuGift" and any others. They read the same stored number, so they show the same pair of
/// entries, but they use different vertical positions and only the menu one writes label text.
/// </summary>
public class RewardGifts : MonoBehaviour
{
    /// <summary>
    /// OpenChestGift reads indices 0 to 4 and OnDisable reads indices 0 to 3. Entry 1 must have a
    /// child "etiket" with a child "Text" carrying a UI Text, because the menu copy writes its
    /// label there in most cases. Entry 2 needs the same child path for cases 31 and 53.
    /// </summary>
    public GameObject[] rewardgift1;
    /// <summary>
    /// OpenChestGift reads indices 0 to 4. Entries 2 and 3 must have an "Image" child with a "Text"
    /// child holding a UI Text, because the menu copy writes the count there. Entry 4 is shown only
    /// for stored value 1.
    /// </summary>
    public GameObject[] rewardgift2;
    /// <summary>
    /// OnEnable runs on every activation, so the layout is rebuilt from the current stored value
    /// each time the panel opens. When the key is missing, PlayerPrefs.GetInt returns 0. Zero, any
    /// even number, and any value outside 1 to 53 match no case. For those values nothing is
    /// hidden, shown, moved or relabelled, and whatever state the entries already had remains.
    /// </summary>
    void OnEnable()
    {
        // The switch has no default branch, so an unmatched value leaves everything untouched
        // rather than falling back to some layout.
        switch (PlayerPrefs.GetInt("RG_number"))
        {
            // This is the only single-item layout. It shows rewardgift1[1] and rewardgift2[4], and
            // it moves only rewardgift1[1], so rewardgift2[4] keeps whatever position it already
            // has.
            case 1:
                // Example: a stored value of 1 hides all ten entries, then activates
                // rewardgift1[1] and rewardgift2[4].
                OpenChestGift(1, 4);  
                // The object's name selects the placement row. The menu copy puts items at y =
                // -105 and fills in text labels. Every other copy puts them at y = -22 and leaves
                // their text as it is.
                if(gameObject.name=="RewardMenuGift") {
                    // An x of 0 centres the one item horizontally, unlike the -127 / 115 split
                    // that the two-item cases use.
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(0f, -105f, 0f);
                    // Transform.Find returns null when a child with that name is missing, so a
                    // missing "etiket" or "Text" child makes this line throw. The string is passed
                    // as the lookup key to the Lean localization call, and the result becomes the
                    // label.
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("24 hrs");
                }
                else{
                    // Only the height differs from the menu branch; the label text set on another
                    // instance is not touched here.
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(0f, -22f, 0f);
                }
                break;
            // This is the common two-item layout: rewardgift1[1] on the left at x = -127 and
            // rewardgift2[3] on the right at x = 115. Most later cases repeat this shape with
            // different label keys and counts.
            case 3:
                // Example: for stored value 3, entries rewardgift1[1] and rewardgift2[3] stay
                // active and all others are hidden.
                OpenChestGift(1, 3);
                // On the menu copy, both items move to the -105 row before their labels are set.
                // The left item gets a translated time label and the right item gets a count.
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("12 hrs");
                    // The count is written as a literal string and is not passed through
                    // localization, unlike the time label on the line before.
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x1";
                }
                else{
                    // Non-menu copies get the same horizontal split at the higher y = -22 row and
                    // no text changes.
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This case shows the same two entries as case 3. It differs only in the time key, "10
            // hrs", and the count, "x2".
            case 5:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This case uses rewardgift2[2] instead of rewardgift2[3] as the right-hand item. The
            // index passed to OpenChestGift and the indices used below must match, or a hidden
            // entry would be moved and labelled.
            case 7:
                // Example: for stored value 7, rewardgift1[1] and rewardgift2[2] are active. The
                // menu copy places them at (-127, -105) and (115, -105) with key "10 hrs" and
                // count "x1".
                OpenChestGift(1, 2);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs");
                    // The count goes under the "Image" child of rewardgift2[2], so that entry
                    // needs the same child layout as rewardgift2[3].
                    rewardgift2[2].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x1";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This case uses the rewardgift2[2] layout with the shortest time key in this method,
            // "4 hrs", and count "x2".
            case 9:
                OpenChestGift(1, 2);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("4 hrs");
                    rewardgift2[2].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This case repeats the case 3 pairing and labels.
            case 11:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x1";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // Same pairing as case 3, with key "6 hrs" and count "x2".
            case 13:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("6 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // Same entries and text as case 3: key "12 hrs" and count "x1".
            case 15:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("12 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x1";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // Same entries and text as case 5: rewardgift2[3] with key "10 hrs" and count "x2".
            case 17:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // rewardgift2[3] pairing with key "8 hrs" and count "x2". Cases 23, 33, 35 and 37
            // write the same values.
            case 19:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // Same entries as case 7, but with count "x2".
            case 21:
                OpenChestGift(1, 2);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs");
                    rewardgift2[2].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This case matches case 19 in entries, positions and text.
            case 23:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // Example: for stored value 25, rewardgift1[1] and rewardgift2[2] are shown. The menu
            // copy labels them with key "6 hrs" and "x3". Other copies only place them at (-127,
            // -22) and (115, -22).
            case 25:
                OpenChestGift(1, 2);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("6 hrs");
                    rewardgift2[2].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x3";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // rewardgift2[3] pairing with key "10 hrs" and count "x3".
            case 27:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x3";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // rewardgift2[2] pairing with key "8 hrs" and count "x3".
            case 29:
                OpenChestGift(1, 2);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs");
                    rewardgift2[2].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x3";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This is one of two cases, with 53, where the left item is rewardgift1[2] instead of
            // rewardgift1[1]. It is positioned at the same left slot as the other two-item cases.
            case 31:
                // Example: for stored value 31, rewardgift1[2] and rewardgift2[3] are active and
                // everything else is hidden.
                OpenChestGift(2, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    // Here the left label holds a literal count, "x2", instead of a translated
                    // time key. It is written under rewardgift1[2]'s "etiket" child, so that entry
                    // needs the same child path as rewardgift1[1].
                    rewardgift1[2].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = "x2";
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x3";
                }
                else{
                    rewardgift1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This case repeats case 19's pairing and labels.
            case 33:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This case repeats case 33 exactly.
            case 35:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This case repeats case 33 exactly.
            case 37:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // Same as case 13: rewardgift2[3], key "6 hrs", count "x2".
            case 39:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("6 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // Same as case 9: rewardgift2[2], key "4 hrs", count "x2".
            case 41:
                OpenChestGift(1, 2);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("4 hrs");
                    rewardgift2[2].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // rewardgift2[3] pairing with key "10 hrs" and count "x3", matching case 27.
            case 43:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x3";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // rewardgift2[2] pairing with key "10 hrs" and count "x1", matching case 7.
            case 45:
                OpenChestGift(1, 2);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs");
                    rewardgift2[2].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x1";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // Same as case 21: rewardgift2[2], key "10 hrs", count "x2".
            case 47:
                OpenChestGift(1, 2);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("10 hrs");
                    rewardgift2[2].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[2].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // rewardgift2[3] pairing with key "8 hrs" and count "x3".
            case 49:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("8 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x3";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // rewardgift2[3] pairing with key "6 hrs" and count "x2", matching case 13.
            case 51:
                OpenChestGift(1, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[1].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = Lean.LeanLocalization.GetTranslationText("6 hrs");
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x2";
                }
                else{
                    rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
            // This case matches case 31: rewardgift1[2] on the left with literal "x2", and
            // rewardgift2[3] on the right with "x3".
            case 53:
                OpenChestGift(2, 3);
                if(gameObject.name=="RewardMenuGift") {
                    rewardgift1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -105f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -105f, 0f);                   
                    rewardgift1[2].transform.Find("etiket").transform.Find("Text").GetComponent<Text>().text = "x2";
                    rewardgift2[3].transform.Find("Image").transform.Find("Text").GetComponent<Text>().text = "x3";
                }
                else{
                    rewardgift1[2].GetComponent<RectTransform>().localPosition = new Vector3(-127f, -22f, 0f);
                    rewardgift2[3].GetComponent<RectTransform>().localPosition = new Vector3(115f, -22f, 0f);
                }
                break;
        }
    }

    /// <summary>
    /// Makes exactly one entry of each array visible. Both arguments must be in the range 0 to 4,
    /// and both arrays need at least five entries, or an index exception is thrown. If an entry is
    /// missing, the hide loop fails before anything is shown.
    /// </summary>
    public void OpenChestGift(int openreward1, int openreward2)
    {

        // Hiding comes first so that entries shown on an earlier enable, perhaps for a different
        // stored value, do not stay visible next to the new pair. The loop bound is fixed at 5, so
        // entries at index 5 and above are never hidden or shown here.
        for (int i = 0; i < 5; i++)
        {
            // The code goes through .gameObject even though the element is already a GameObject.
            // This resolves to the same object, so it hides that entry itself.
            rewardgift1[i].gameObject.SetActive(false);
            rewardgift2[i].gameObject.SetActive(false);
        }
        // Activation happens after the loop, so the chosen entries end up active even though the
        // loop just deactivated them.
        rewardgift1[openreward1].gameObject.SetActive(true);
        rewardgift2[openreward2].gameObject.SetActive(true);
    }
    /// <summary>
    /// Runs each time the object is deactivated. It parks rewardgift1 entries 0 to 3 at (0, -100)
    /// so they start from one known place before the next OnEnable moves the shown one.
    /// rewardgift1[4] and every rewardgift2 entry keep their last position, and no label text is
    /// reset.
    /// </summary>
    void OnDisable()
    {
        // Entry 0 is never shown or moved by OnEnable, so this line alone sets its position.
        rewardgift1[0].GetComponent<RectTransform>().localPosition = new Vector3(0f,-100f,0f);
        rewardgift1[1].GetComponent<RectTransform>().localPosition = new Vector3(0f,-100f,0f);
        rewardgift1[2].GetComponent<RectTransform>().localPosition = new Vector3(0f,-100f,0f);
        rewardgift1[3].GetComponent<RectTransform>().localPosition = new Vector3(0f,-100f,0f);
    }
    /// <summary>
    /// The body is empty, so the per-frame call changes nothing. All layout work happens in
    /// OnEnable and OnDisable.
    /// </summary>
    void Update()
    {

    }
}

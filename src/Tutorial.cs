/*
 * Chooses a tutorial text and picture for the current level and the saved game language. If the
 * level has no tutorial, it closes itself and sets play going. Levels 1 to 8 index the arrays by
 * level minus one. Levels 9, 11 and 15 map to fixed entries. Any other higher level shows a
 * generic text just before the object turns itself off. Russian, Arabic and German use the same
 * labels array as English. All work runs once in Start and reads the mainscript and GamePlay
 * singletons, so both must exist before this object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
    /// <summary>
    /// When the saved language matches no case, this keeps whatever text it already holds.
    /// </summary>
    public Text label;
    /// <summary>
    /// The picture is set only from the pictures array, and only for levels 1–8, 9, 11 and 15.
    /// </summary>
    public Image picture;
    public Sprite[] plays;

    /// <summary>
    /// This array is shared by every language. Entries 0–7 serve levels 1–8, and entries 8, 9 and
    /// 10 serve levels 11, 15 and 9.
    /// </summary>
    public Sprite[] pictures;

    /// <summary>
    /// Used for English, Russian, Arabic and German. Like each language array, it must reach index
    /// 10 for level 9 to display.
    /// </summary>
    public string[] labels;
    public string[] labelsKOR;
    /// <summary>
    /// Read by the Chinese cases, with the same index layout as labels.
    /// </summary>
    public string[] labelsCHN;
    public string[] labelsTUR;
    public string[] labelsFRA;
    public string[] labelsSPA;
    public string[] labelsJPA;
    /// <summary>
    /// Read by the Portuguese cases, with the same index layout as labels.
    /// </summary>
    public string[] labelsPOR;

    // Start is called before the first frame update
    void Start()
    {
        // Level numbers start at 1 here. A level of 0 or below makes levelId - 1 negative and
        // indexing throws.
        var levelId = mainscript.Instance.currentLevel;

        if (levelId <= 8)
        {
            // GetString returns an empty string for a missing key. That matches no case, so the
            // label and picture stay as they are and the object stays active.
            switch (PlayerPrefs.GetString("GameLanguage"))
            {
                case "Turkish":
                    // Each case takes the same index from its own language array plus the shared
                    // picture. For level 3 that is entry 2.
                    label.text = labelsTUR[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;
                case "French":
                    label.text = labelsFRA[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;
                case "Spanish":
                    label.text = labelsSPA[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;
                case "Japanese":
                    label.text = labelsJPA[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;
                case "Portuguese":
                    label.text = labelsPOR[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;
                case "Chinese":
                    label.text = labelsCHN[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;
                case "Korean":
                    label.text = labelsKOR[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;
                // Russian, Arabic and German fall back to the English labels array here and in
                // every later language switch.
                case "Russian":
                    label.text = labels[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;
                case "Arabic":
                    label.text = labels[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;
                case "German":
                    label.text = labels[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;


                // Cases match by exact string, so the saved value must agree in spelling and
                // letter case. Listing English last has no effect.
                case "English":
                    label.text = labels[levelId - 1];
                    picture.sprite = pictures[levelId - 1];
                    break;

            }

            // Returning here stops the level switch below from running. Its default branch would
            // otherwise close the tutorial for these levels.
            return;
        }

        // Only levels 9, 11 and 15 keep the tutorial open after level 8, and their picture indices
        // are not in level order.
        switch (levelId)
        {
            // Level 9 uses entry 10 of both the label and picture arrays.
            case 9:

                // This language switch mirrors the one above, but uses a fixed index instead of
                // level minus one.
                switch (PlayerPrefs.GetString("GameLanguage"))
                {
                    case "Turkish":
                        label.text = labelsTUR[10];
                        picture.sprite = pictures[10];
                        break;
                    case "French":
                        label.text = labelsFRA[10];
                        picture.sprite = pictures[10];
                        break;
                    case "Spanish":
                        label.text = labelsSPA[10];
                        picture.sprite = pictures[10];
                        break;
                    case "Japanese":
                        label.text = labelsJPA[10];
                        picture.sprite = pictures[10];
                        break;
                    case "Portuguese":
                        label.text = labelsPOR[10];
                        picture.sprite = pictures[10];
                        break;
                    case "Chinese":
                        label.text = labelsCHN[10];
                        picture.sprite = pictures[10];
                        break;
                    case "Korean":
                        label.text = labelsKOR[10];
                        picture.sprite = pictures[10];
                        break;
                    case "Russian":
                        label.text = labels[10];
                        picture.sprite = pictures[10];
                        break;
                    case "Arabic":
                        label.text = labels[10];
                        picture.sprite = pictures[10];
                        break;
                    case "German":
                        label.text = labels[10];
                        picture.sprite = pictures[10];
                        break;


                    case "English":
                        label.text = labels[10];
                        picture.sprite = pictures[10];
                        break;

                }
                // Breaking out leaves the tutorial object active with the chosen content.
                break;
            // Level 11 uses entry 8, the first slot after the eight per-level entries.
            case 11:

                switch (PlayerPrefs.GetString("GameLanguage"))
                {
                    case "Turkish":
                        label.text = labelsTUR[8];
                        picture.sprite = pictures[8];
                        break;
                    case "French":
                        label.text = labelsFRA[8];
                        picture.sprite = pictures[8];
                        break;
                    case "Spanish":
                        label.text = labelsSPA[8];
                        picture.sprite = pictures[8];
                        break;
                    case "Japanese":
                        label.text = labelsJPA[8];
                        picture.sprite = pictures[8];
                        break;
                    case "Portuguese":
                        label.text = labelsPOR[8];
                        picture.sprite = pictures[8];
                        break;
                    case "Chinese":
                        label.text = labelsCHN[8];
                        picture.sprite = pictures[8];
                        break;
                    case "Korean":
                        label.text = labelsKOR[8];
                        picture.sprite = pictures[8];
                        break;
                    case "Russian":
                        label.text = labels[8];
                        picture.sprite = pictures[8];
                        break;
                    case "Arabic":
                        label.text = labels[8];
                        picture.sprite = pictures[8];
                        break;
                    case "German":
                        label.text = labels[8];
                        picture.sprite = pictures[8];
                        break;


                    case "English":
                        label.text = labels[8];
                        picture.sprite = pictures[8];
                        break;

                }
                break;

            // Level 15 uses entry 9.
            case 15:

                switch (PlayerPrefs.GetString("GameLanguage"))
                {
                    case "Turkish":
                        label.text = labelsTUR[9];
                        picture.sprite = pictures[9];
                        break;
                    case "French":
                        label.text = labelsFRA[9];
                        picture.sprite = pictures[9];
                        break;
                    case "Spanish":
                        label.text = labelsSPA[9];
                        picture.sprite = pictures[9];
                        break;
                    case "Japanese":
                        label.text = labelsJPA[9];
                        picture.sprite = pictures[9];
                        break;
                    case "Portuguese":
                        label.text = labelsPOR[9];
                        picture.sprite = pictures[9];
                        break;
                    case "Chinese":
                        label.text = labelsCHN[9];
                        picture.sprite = pictures[9];
                        break;
                    case "Korean":
                        label.text = labelsKOR[9];
                        picture.sprite = pictures[9];
                        break;
                    case "Russian":
                        label.text = labels[9];
                        picture.sprite = pictures[9];
                        break;
                    case "Arabic":
                        label.text = labels[9];
                        picture.sprite = pictures[9];
                        break;
                    case "German":
                        label.text = labels[9];
                        picture.sprite = pictures[9];
                        break;


                    case "English":
                        label.text = labels[9];
                        picture.sprite = pictures[9];
                        break;

                }
                break;
            // Any other level above 8 sets a generic text per language without touching the
            // picture. It then closes at once, so the text is set just before the object hides.
            default:

                // Unlike the other branches, a language that matches no case here still reaches
                // the two lines below, so the object closes either way.
                switch (PlayerPrefs.GetString("GameLanguage"))
                {
                    case "Turkish":
                        label.text = "Aynı renkte en az 3 kabarcığı bir araya getir. Dikkatlice hedefle";
                        break;
                    case "French":
                        label.text = "Accordez 3 bulles. Visez avec soin !";
                        break;
                    case "Spanish":
                        label.text = "Combina 3 burbujas del mismo color. Apunta cuidadosamente!";
                        break;
                    case "Japanese":
                        label.text = " チュートリアル：1-3つのバブルを合わせます。慎重に狙いましょう！";
                        break;
                    case "Portuguese":
                        label.text = "Combine 3 Bolhas. Mire com atenção!";
                        break;
                    case "Chinese":
                        label.text = "连接3个相同泡泡。仔细瞄准！";
                        break;
                    case "Korean":
                        label.text = "버블 3개를 맞추세요. 주의를 기울이면서\u00A0조준하세요!";
                        break;
                    case "Russian":
                        label.text = "Match 3 bubbles. Aim carefully!";
                        break;
                    case "Arabic":
                        label.text = "Match 3 bubbles. Aim carefully!";
                        break;
                    case "German":
                        label.text = "Match 3 bubbles. Aim carefully!";
                        break;


                    case "English":
                        label.text = "Match 3 bubbles. Aim carefully!";
                        break;

                }



                

                // Setting the status to Playing before hiding lets play go on without a dismissal.
                // In every other branch the object stays active and the status is left unchanged
                // here.
                GamePlay.Instance.GameStatus = GameState.Playing;
                gameObject.SetActive(false);

                break;

        }
    }

    

    
    // Update is called once per frame
    void Update()
    {
        
    }

}

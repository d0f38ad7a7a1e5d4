/*
 * Drives a 0–1 slider as a three-star score bar, where each third covers the score range up to the
 * next LevelData star threshold. Start finds the fill and star children, places the stars at the
 * thirds and empties the bar. UpdateDisplay then adds each score gain, and ModifyInputValue snaps
 * the bar to a third the first time a threshold is crossed. IsFull empties the bar whenever it
 * reports full.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class ProgressBarScript : MonoBehaviour
{
    public static ProgressBarScript Instance;

    private Slider slider;
    private float maxWidth;

    private float unitOfMove;
    private float minForStarts;
    private float startCount = 3;

    public bool passedFirst;
    public bool passedSecond;
    public bool passedThird;
    public float star1, star2, star3;




    public GameObject fillArea;
    public List<GameObject> stars;

    private void Start()
    {
        Instance = this;
        slider = GetComponent<Slider>();
        maxWidth = 1;
        passedFirst = false;
        passedSecond = false;
        passedThird = false;
        


        fillArea = transform.Find("Fill Area/Fill").gameObject;

        // This appends Star1 to Star3 to the list. PrepareStars reads indices 0–2, so the list
        // must start empty.
        for (int i = 1; i <= startCount; i++)
        {
            stars.Add(transform.Find("Star" + i).gameObject);
        }
        ResetBar();

        PrepareStars();






        // These copies are not what UpdateDisplay reads, because it uses LevelData directly.
        star1 = LevelData.star1;
        star2 = LevelData.star2;
        star3 = LevelData.star3;

    }

    /// <summary>
    /// Example with thresholds 1000/2000/3000: going from score 800 to 1200 with x = 400 snaps the
    /// bar to 0.33 and leaves 200. Then 200/3000 × (1/3)/(1000/3000) adds 0.067.
    /// </summary>
    public void UpdateDisplay(float x)
    {
        var increment = ModifyInputValue(x);
        increment /= LevelData.star3;

        if (mainscript.Score < LevelData.star1)
        {
            increment = increment * (maxWidth/3) / ((float)LevelData.star1 / LevelData.star3);

            slider.value += increment;
        }

        else if (mainscript.Score < LevelData.star2)
        {
            passedFirst = true;
            increment *= maxWidth / 3 / (((float)LevelData.star2 - LevelData.star1) / LevelData.star3);
            slider.value += increment;
        }
        else
        {
            passedSecond = true;
            increment *= maxWidth / 3 / (((float)LevelData.star3 - LevelData.star2) / LevelData.star3);
            slider.value += increment;
        }

    }

    private float ModifyInputValue(float x)
    {
        var newvalue = x;
        if (mainscript.Score >= LevelData.star1 && mainscript.Score < LevelData.star2 && !passedFirst)
        {
            slider.value = 0.33f;
            newvalue = mainscript.Score - LevelData.star1;
            passedFirst = true;

            return newvalue;
        }
        else if(x + (mainscript.Score - x) >= LevelData.star2 && mainscript.Score < LevelData.star3 && !passedSecond)
        {
            slider.value = 0.66f;
            newvalue = x + (mainscript.Score - x) - LevelData.star2;
            passedSecond = true;

            return newvalue;
        }
        else if(mainscript.Score >= LevelData.star3 && !passedThird)
        {
            slider.value = 1;
            newvalue = mainscript.Score - LevelData.star3;
            passedThird = true;

            return newvalue;
        }
        else
        {
            return newvalue; 
        }



     
    }

    /// <summary>
    /// The bar is emptied when full is reported, so a single fill returns true only once.
    /// </summary>
    public bool IsFull()
    {
        if (slider.value >= maxWidth)
        {
            ResetBar();
            return true;
        }
        else return false;

    }

    public void ResetBar()
    {
        slider.value = 0;
    }

    private void PrepareStars()
    {
        var maxx = fillArea.GetComponent<RectTransform>().rect.width;
        // Star x positions are measured from the rect centre. A width of 300 puts the stars at
        // −50, 50 and 150.
        minForStarts = -(maxx / 2);
        unitOfMove = maxx / 3;
        stars[0].transform.localPosition = new Vector3(minForStarts + unitOfMove, fillArea.transform.localPosition.y, 0);
        stars[1].transform.localPosition = new Vector3(minForStarts + unitOfMove * 2, fillArea.transform.localPosition.y, 0);
        stars[2].transform.localPosition = new Vector3(minForStarts + unitOfMove * 3, fillArea.transform.localPosition.y, 0);
        ResetBar();

    }
}

/*
 * Picks the sprite for this object's SpriteRenderer once at start, based on saved level state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Background : MonoBehaviour
{
    // загружаем массив текстур, так же можно через папку
    public Sprite[] pictures;

    void Start()
    {
        // A RewadLevels value of 0, or one never saved, picks one of the first five pictures at
        // random. Random.Range with int bounds excludes 5, and pictures needs at least five
        // entries.
        if (PlayerPrefs.GetInt("RewadLevels") == 0)
        {
            int index = Random.Range(0, 5);
            GetComponent<SpriteRenderer>().sprite = pictures[index];
        }else
        {
            // Only odd RG_number values from 1 to 53 set pictures[0]. Any other value, such as 2
            // or 55, leaves the sprite as it was.
            switch (PlayerPrefs.GetInt("RG_number")){
                case 1:
                case 3:
                case 5:
                case 7:
                case 9:
                case 11:
                case 13:
                case 15:
                case 17:
                case 19:
                case 21:
                case 23:
                case 25:
                case 27:
                case 29:
                case 31:
                case 33:
                case 35:
                case 37:
                case 39:
                case 41:
                case 43:
                case 45:
                case 47:
                case 49:
                case 51:
                case 53:
                    GetComponent<SpriteRenderer>().sprite = pictures[0];
                    break;
            }
        }



    }
}

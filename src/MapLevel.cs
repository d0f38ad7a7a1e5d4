using UnityEngine;

/// <summary>
/// A level's button on the map ("LevelsMap/Levels/Level01".."LevelNN", with a 2D collider). Its
/// saved stars show on its children "Star1".."Star3". It is open when it comes at most one after
/// the last level won or after a level with stars, and, on the main maps, before the first level
/// of the stages still locked (LevelUnlockManager). A tap on an open level, with no popup (object
/// tagged "UI") showing, opens its MenuPlay; a tap on a locked level does nothing.
/// </summary>
public class MapLevel : MonoBehaviour
{
    public int Number;

    void OnEnable()
    {
        UpdateState();
    }

    /// <summary>
    /// Shows the level's saved stars.
    /// </summary>
    internal void UpdateState()
    {
        int starsCount = PlayerPrefs.GetInt(LevelsMap.StarsKey(Number), 0);
        for (int i = 1; i <= 3; i++)
            transform.Find("Star" + i).gameObject.SetActive(i <= starsCount);
    }

    bool IsOpen()
    {
        if (LevelUnlockManager.instance != null && Number >= LevelUnlockManager.instance.GetTotalLevel())
            return false;
        return Number <= PlayerPrefs.GetInt(LevelsMap.ProgressKey()) + 1
            || PlayerPrefs.GetInt(LevelsMap.StarsKey(Number - 1), 0) > 0;
    }

    void OnMouseDown()
    {
        if (!LevelsMap._instance.IsClickEnabled || GameObject.FindWithTag("UI") != null || !IsOpen())
            return;
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        LevelsMap.SelectLevel(Number);
    }

    /// <summary>
    /// The level bot's way in: opens MenuPlay for that level, as a tap on it would.
    /// </summary>
    public void OpenLevelForAutomatedTest(int level)
    {
        LevelsMap.GoToLevel(level);
    }
}

/*
 * Shows a level-select grid from the saved unlock count, and pages a strip of level groups
 * sideways with iTween. Start records the static instance, unlocks levels from PlayerPrefs and
 * hides Buttons[1]. MoveBack steps one page forward and SetPosition steps one page back. Both
 * share moveCount (0 to 4) to choose the x each tween targets.
 */
using UnityEngine;

public class LeveSelection : MonoBehaviour
{
    public GameObject[] Levels;
    public GameObject[] LevelLocked;
	public GameObject[] LevelGroups;
	public GameObject[] Buttons;

    private float posx;
	private float posy;
	private float posz;
    /// <summary>
    /// This is assigned in Start, so other scripts reach this instance only after this object's
    /// Start has run.
    /// </summary>
    public static LeveSelection mee;
    /// <summary>
    /// Pages moved forward, from 0 to 4.
    /// </summary>
    private int moveCount;

    void Start()
    {
        mee = this;
        moveCount = 0;
        posx = LevelGroups[0].gameObject.transform.position.x;
        posy = LevelGroups[0].gameObject.transform.position.y;
        posz = LevelGroups[0].gameObject.transform.position.z;
        SetLevels();
        Buttons[1].SetActive(false);
    }

    void SetLevels()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the count is stored as
        // 1 and level 1 is open.
        if (PlayerPrefs.GetInt("UnlockedLevels") == 0)
            PlayerPrefs.SetInt("UnlockedLevels", 1);

        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");

        Debug.Log("Levels unlockedddd" + unlockedLevels);
        // Turns the one-based count into the last open index. A saved 3 gives 2, so indices 0 to 2
        // show Levels and indices 3 to 49 show LevelLocked.
        unlockedLevels--;

        // The bound is fixed at 50, so Levels and LevelLocked each need at least 50 entries;
        // LevelGroups likewise needs at least 6 for index 5.
        for (int i = 0; i < 50; i++)
        {
            if (i <= unlockedLevels)
            {
                // unlock current levels
                Levels[i].SetActive(true);
                LevelLocked[i].SetActive(false);
            }
            else
            {
                // lock other levels
                Levels[i].SetActive(false);
                LevelLocked[i].SetActive(true);
             
            }
        }

    }

    public void MoveBack()
    {
        Debug.Log("MoveBack...");

        // Each call advances one page and tweens LevelGroups[5] to that page's x, up to page 4.
        if (moveCount < 4)
        {
            moveCount++;

            if (moveCount == 1)
            {

                iTween.MoveTo(LevelGroups[5], iTween.Hash("x", -15, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
            }

            if (moveCount == 2)
            {
                iTween.MoveTo(LevelGroups[5], iTween.Hash("x", -40.7, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
            }
            if (moveCount == 3)
            {
                iTween.MoveTo(LevelGroups[5], iTween.Hash("x", -57.7, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
            }

            if (moveCount == 4)
            {
                iTween.MoveTo(LevelGroups[5], iTween.Hash("x", -74.9, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
            }
        }

        // Runs even when already on page 4, so both buttons are shown after any call.
        Buttons[1].SetActive(true);
        Buttons[0].SetActive(true);
    }

    public void SetPosition()
    {
        // Tweens to the previous page's x before decrementing. From page 2 it moves to x -20 and
        // moveCount becomes 1; from page 1 it moves to x -2 and moveCount becomes 0.
        if (moveCount > 0)
        {
            if (moveCount == 1)
            {
                iTween.MoveTo(LevelGroups[5], iTween.Hash("x", -2f, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
            }

            if (moveCount == 2)
            {
                iTween.MoveTo(LevelGroups[5], iTween.Hash("x", -20, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
            }
            if (moveCount == 3)
            {
                iTween.MoveTo(LevelGroups[5], iTween.Hash("x", -40.7, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
            }

            if (moveCount == 4)
            {
                iTween.MoveTo(LevelGroups[5], iTween.Hash("x", -57.7, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
            }

            moveCount--;
        }
        Buttons[1].SetActive(true);

    }
    
}

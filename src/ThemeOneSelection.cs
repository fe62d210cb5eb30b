/*
 * Creates one level prefab in Awake, chosen by the LevelID integer stored in PlayerPrefs, at the
 * position and rotation of the spawn point with the same number. The ten checks are separate, and
 * only one can match a given LevelID. Any value outside 1 to 10 spawns nothing, including 0, which
 * GetInt returns when no LevelID is stored.
 */
using UnityEngine;

/// <summary>
/// Spawns the level prefab whose index equals LevelID at that level's own spawn point.
/// </summary>
public class ThemeOneSelection : MonoBehaviour {

    /// <summary>
    /// Set in the inspector; for example, LevelID 4 spawns Levels[4], the fifth entry, at
    /// spawnPoint4.
    /// </summary>
    public GameObject[] Levels;
    /// <summary>
    /// Only the spawn point that matches the stored LevelID is read, so the others can stay
    /// unassigned.
    /// </summary>
    public Transform spawnPoint1, spawnPoint2, spawnPoint3, spawnPoint4, spawnPoint5, spawnPoint6, spawnPoint7, spawnPoint8, spawnPoint9, spawnPoint10;
    void Awake()
    {
        if (PlayerPrefs.GetInt("LevelID") == 1)
        {
            // LevelID is both the index and the spawn-point number, so Levels must hold at least
            // LevelID + 1 entries, and slot 0 is never spawned.
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint1.position, spawnPoint1.rotation);
        }
        if (PlayerPrefs.GetInt("LevelID") == 2)
        {
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint2.position, spawnPoint2.rotation);
        }
        if (PlayerPrefs.GetInt("LevelID") == 3)
        {
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint3.position, spawnPoint3.rotation);
        }
        if (PlayerPrefs.GetInt("LevelID") == 4)
        {
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint4.position, spawnPoint4.rotation);
        }
        if (PlayerPrefs.GetInt("LevelID") == 5)
        {
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint5.position, spawnPoint5.rotation);
        }
        if (PlayerPrefs.GetInt("LevelID") == 6)
        {
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint6.position, spawnPoint6.rotation);
        }
        if (PlayerPrefs.GetInt("LevelID") == 7)
        {
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint7.position, spawnPoint7.rotation);
        }

        if (PlayerPrefs.GetInt("LevelID") == 8)
        {
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint8.position, spawnPoint8.rotation);
        }
        if (PlayerPrefs.GetInt("LevelID") == 9)
        {
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint9.position, spawnPoint9.rotation);
        }
        // LevelID 10 reads index 10, so Levels needs eleven entries for this case.
        if (PlayerPrefs.GetInt("LevelID") == 10)
        {
            Instantiate(Levels[PlayerPrefs.GetInt("LevelID")], spawnPoint10.position, spawnPoint10.rotation);
        }
    }


}

/*
 * On level 1 only, spawns the vehicle prefab at the stored TruckID index, using the spawn point's
 * position and rotation.
 */
using UnityEngine;

public class Testing : MonoBehaviour {

    public GameObject[] vehicles;
    public Transform spawnPoint;
    void Awake()
    {
        Debug.Log("truck id"+PlayerPrefs.GetInt("TruckID"));
        if (PlayerPrefs.GetInt("LevelID") == 1)
        {
            // TruckID must be a valid index into vehicles, and an unset key reads as 0.
            Instantiate(vehicles[PlayerPrefs.GetInt("TruckID")], spawnPoint.position, spawnPoint.rotation);
        }
    }
}

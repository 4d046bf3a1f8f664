/*
 * Spawns the player prefab chosen by the saved PlayerNumber index, at a random x between
 * -spawnPosition.x and spawnPosition.x and at the given y and z.
 */
using UnityEngine;

public class PlayerSpawn : MonoBehaviour
{

    public GameObject[] PlayerPrefabs;
    public int PlayerNumber;
    public Vector3 spawnPosition;
    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 when the key is missing, which selects the first prefab.
        PlayerNumber = PlayerPrefs.GetInt("PlayerNumber");
        Vector3 randomPosition = new Vector3(Random.Range(-spawnPosition.x, spawnPosition.x), spawnPosition.y, spawnPosition.z);
        Quaternion spawnRotation = Quaternion.identity;
        Instantiate(PlayerPrefabs[PlayerNumber], randomPosition, spawnRotation);
    }

    // Update is called once per frame
    void Update()
    {

    }
}

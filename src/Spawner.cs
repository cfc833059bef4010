/*
 * Switches on randomly chosen, already placed objects in endless waves. After startWait, each wave
 * activates hazardCount picks spaced spawnWait apart, then waits waveWait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour
{

    public GameObject[] ObjectToSpawn;
    public int hazardCount;
    public float spawnWait;
    public float startWait;
    public float waveWait;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(SpawnWaves());
    }

    IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(startWait);
       

            while (true)
            {
                for (int i = 0; i < hazardCount; i++)
                {
                    

                   // The integer Random.Range excludes its upper bound, so indices 0 to Length-1
                   // can come up.
                   ObjectToSpawn[Random.Range(0, ObjectToSpawn.Length)].SetActive(true);
                
                    yield return new WaitForSeconds(spawnWait);
                }
                yield return new WaitForSeconds(waveWait);
            }
        
    }
}

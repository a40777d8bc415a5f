/*
 * Spawns a copy of the Bomber prefab at this object's position, first after SpawnTime seconds and
 * then every SpawnInterval seconds.
 */
using UnityEngine;

public class BomberSpawner : MonoBehaviour
{
    public GameObject Bomber;
    public float SpawnTime = 1f;
    public float SpawnInterval = 10f;
    

    void Start()
    {
        // InvokeRepeating finds the method by its name string, so renaming InstantiateEnemy would
        // stop the spawning.
        InvokeRepeating("InstantiateEnemy", SpawnTime, SpawnInterval);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void InstantiateEnemy()
    {
       
        Instantiate(Bomber, gameObject.transform.position, Quaternion.identity);
        
        

        
    }
       
        
    
}

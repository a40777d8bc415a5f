using UnityEngine;

public class ItemSpawner : MonoBehaviour
{
    public GameObject Item;
    public float time, rate;

    // Start is called before the first frame update
    void Start()
    {
        // Start runs when the spawner is first activated, so time counts from that moment. After
        // the first item, one more appears every rate seconds.
        InvokeRepeating("Items", time, rate);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void Items()
    {
        Instantiate(Item, gameObject.transform.position, Quaternion.identity);
    }
}

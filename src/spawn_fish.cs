/*
 * Keeps three fish spawn slots filled, creating at most one fish per frame in the lowest-numbered
 * empty slot.
 */
using UnityEngine;

public class spawn_fish : MonoBehaviour {
    public GameObject fishPrefab;
    public int fishNum;
    /// <summary>
    /// Entries start false, so the first three frames spawn fish at slots 0, 1 and 2 in turn;
    /// hook_collide sets a slot false again when its fish is caught.
    /// </summary>
    public bool[] slots = new bool[3];
	// Use this for initialization
	void Start () 
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(slots[0] == false)
        {
            // These x values match the ones hook_collide checks; if slots 0 and 2 are freed
            // together, slot 0 refills this frame and slot 2 on the next.
            float spawnpos = 25;
            GameObject fish = Instantiate(fishPrefab);
            fish.transform.position = new Vector3(spawnpos, -10.06f, 0);
            slots[0] = true;
        }
        else if (slots[1] == false)
        {
            float spawnpos = 35;
            
            GameObject fish = Instantiate(fishPrefab);
            fish.transform.position = new Vector3(spawnpos, -10.06f, 0);
            slots[1] = true;
        }
        else if (slots[2] == false)
        {
            float spawnpos = 45;
            
            GameObject fish = Instantiate(fishPrefab);
            fish.transform.position = new Vector3(spawnpos, -10.06f, 0);

            slots[2] = true;
        }
        
	}
}

/*
 * Records which spawner slot this fish sits in and catches it on contact if the Hook is free.
 */
using UnityEngine;

public class hook_collide : MonoBehaviour 
{
    public int posit;
	// Use this for initialization
	void Start () 
    {
	   // The exact float matches hold because spawn_fish assigns exactly 25, 35 or 45; any other x
	   // leaves posit at 0.
	   if(this.transform.position.x == 25)
            posit = 0;
        else if(this.transform.position.x == 35)
            posit = 1;
        else if(this.transform.position.x == 45)
            posit = 2;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if(GameObject.Find("Hook").GetComponent<line_control>().hooked == false)
        {
            GameObject.Find("Hook").GetComponent<line_control>().hooked = true;
            // Freeing the slot makes spawn_fish spawn a replacement on a later frame.
            GameObject.Find("Spawner").GetComponent<spawn_fish>().slots[posit] = false;
            Destroy(this.gameObject);
        }
    }
}

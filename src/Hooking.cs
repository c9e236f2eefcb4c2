/*
 * Puts a random texture on this object once per catch and keeps it hanging 0.7 units below the
 * Hook while the Hook's line_control reports hooked.
 */
using UnityEngine;

public class Hooking : MonoBehaviour 
{
    int textNo = 0;
    public bool skinPick;
	// Use this for initialization
	void Start () 
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(GameObject.Find("Hook").GetComponent<line_control>().hooked && skinPick == false)
        {
            // Integer Random.Range excludes the max, so textNo is 0 to 10.
            textNo = Random.Range(0, 11);
            Texture2D skinTex = (Texture2D)Resources.Load("" + textNo);
            GetComponent<Renderer>().material.mainTexture = skinTex;
            // Stops re-rolling every frame until bucketcollide clears this flag.
            skinPick = true;
        }
        if (GameObject.Find("Hook").GetComponent<line_control>().hooked)
            transform.position = GameObject.Find("Hook").transform.position + new Vector3(0, -0.7f, 0);
	}
}

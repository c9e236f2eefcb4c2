/*
 * Keeps this object unrotated and scores a catch when it touches an object named "Bucket".
 */
using UnityEngine;

public class bucketcollide : MonoBehaviour {

    public int score;

	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        transform.rotation = Quaternion.Euler(0, 0, 0);
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Bucket")
        {
            // Unhooking, moving off-screen and clearing Fish's skinPick let the next catch pick a
            // new texture.
            GameObject.Find("Hook").GetComponent<line_control>().hooked = false;
            this.transform.position = new Vector3(-100f, -100f, -100f);
            GameObject.Find("Fish").GetComponent<Hooking>().skinPick = false;
            score++;
        }
    }
}

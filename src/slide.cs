using UnityEngine;

public class slide : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Fixed step per frame, so speed depends on frame rate.
        transform.position += new Vector3(0, -0.5f, -0.5f);
	}
}

using UnityEngine;

public class movement : MonoBehaviour {

    /// <summary>
    /// Static, so every movement instance shares one depth.
    /// </summary>
    static public int zAxisPos;
    public float yAxisPos = - 5.23f;
    public float xAxisBoundry = 7.5f;
    public float speed = 10;
	// Update is called once per frame
	void Update()
    {
        //update mouse position to be x and y, set z to the slider's depth
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, zAxisPos - Camera.main.transform.position.z);
        //convert pixels to game coords based on current camera
        mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
        //set the gameobject's position.  Z stays at the slider's depth
        transform.position = new Vector3(mousePosition.x, mousePosition.y, zAxisPos);
    }
}

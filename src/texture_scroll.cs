using UnityEngine;

public class texture_scroll : MonoBehaviour 
{
    private float scrollSpeed = 0.25f;
    private float offset;
    private float rotate;
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update () 
    {
        // Dividing by 10 makes the scroll 0.025 texture widths per second.
        offset += (Time.deltaTime * scrollSpeed) / 10.0f;
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector3(offset, 0, 0));
	}
}

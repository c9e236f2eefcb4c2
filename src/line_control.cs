/*
 * Draws a black two-point line from the pole to the Hook each frame and holds the hooked flag that
 * other scripts read and set.
 */
using UnityEngine;

public class line_control : MonoBehaviour {
    GameObject pole;
    GameObject hook;
    public bool hooked;
    // Update is called once per frame
	void Update ()
    {
        pole = GameObject.Find("pole");
        hook = GameObject.Find("Hook");

        LineRenderer lineRenderer = GetComponent<LineRenderer>();
        lineRenderer.SetColors(Color.black, Color.black);
        // Both ends use localPosition plus fixed offsets, looked up again every frame.
        Vector3 start = pole.transform.localPosition + new Vector3(1.75f, 0.75f, 0);
        Vector3 end = hook.transform.localPosition + new Vector3(0.2f, 0.3f, 0f);

        lineRenderer.SetPosition(0, start);
        lineRenderer.SetPosition(1, end);
    }
}

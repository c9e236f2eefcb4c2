using UnityEngine;


/// <summary>
/// Spins in place and shows at a fixed point only while a fish is on the hook, otherwise parks far
/// off screen.
/// </summary>
public class arrow : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(new Vector3(0, 600, 0) * Time.deltaTime);

        if(GameObject.Find("Hook").GetComponent<line_control>().hooked)
        {
            this.transform.position = new Vector3(15.03f, 5f, 0f);
        }
        else
        {
            this.transform.position = new Vector3(-100, -100, -100);
        }
    }
}

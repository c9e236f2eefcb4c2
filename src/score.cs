/*
 * Shows the Fish object's bucketcollide score and a win message once it reaches 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour
{
    public Text countText;
    public Text winText;
    // Use this for initialization
    void Start()
    {
        countText.text = "Score: " + GameObject.Find("Fish").GetComponent<bucketcollide>().score.ToString();
    }

    // Update is called once per frame
    void Update()
	{
		countText.text = "Score: " + GameObject.Find("Fish").GetComponent<bucketcollide>().score.ToString();
        // Nothing here clears winText, so the message stays shown while the score keeps rising.
        if(GameObject.Find("Fish").GetComponent<bucketcollide>().score >= 10)
        {
            winText.text = "You Win! Continue to fish to your heart's content, but remember to practice \"Catch and Release\"";
        }
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Empty behaviour with no logic of its own.
/// </summary>
public class help : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

/*
 * Runs an empty per-frame update, so it does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Rotation : MonoBehaviour
{

    void Update()
    {

    }
}

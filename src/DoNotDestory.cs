/*
 * Keeps this object across scene loads, but it destroys itself when more than one Music-tagged
 * object is found.
 */
using UnityEngine;

public class DoNotDestory : MonoBehaviour
{
    void Awake()
    {
        if (GameObject.FindGameObjectsWithTag("Music").Length > 1)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }
}

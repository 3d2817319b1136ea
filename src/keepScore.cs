using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class keepScore : MonoBehaviour
{
    
    /// <summary>
    /// Survives scene loads until death is detected.
    /// </summary>
    void Awake()
    {
        GameObject[] gameObj = GameObject.FindGameObjectsWithTag("Canvas");
        DontDestroyOnLoad(gameObject);
    }

    void Update(){
        // Needs death.instance to exist in the scene, or this call fails.
        if (death.instance.isDead()){
            Destroy(gameObject);
        }
    }

}

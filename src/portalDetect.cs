/*
 * Each frame checks a circle at isPortal against potalLayer, prints the result, and on contact
 * loads the scene named in sceneNames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class portalDetect : MonoBehaviour
{
    private bool onPortal;
    public string sceneNames;
    public Transform isPortal;
    public LayerMask potalLayer;

    void Update()
    {
        onPortal = Physics2D.OverlapCircle(isPortal.position, 0.02f, potalLayer);
        print (onPortal);
        if (onPortal)
        {
            SceneManager.LoadScene(sceneNames);
            print("colide");
        }
    }
}

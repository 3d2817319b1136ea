/*
 * Each frame checks a circle of radius 0.01 at deahtHit against deathLayer. On contact it destroys
 * this object and reloads "level 1". keepScore also polls isDead through the static instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class death : MonoBehaviour
{
    public static death instance;
    private bool hasFall;
    public Transform deahtHit;
    public LayerMask deathLayer;
    void Awake()
    {
        instance = this;
    }
    void Update()
    {
        if (isDead())
        {
            Destroy(gameObject);
            SceneManager.LoadScene("level 1");
        }
    }

    public bool isDead()
    {
        hasFall = Physics2D.OverlapCircle(deahtHit.position, 0.01f, deathLayer);
        return hasFall;
    }
}

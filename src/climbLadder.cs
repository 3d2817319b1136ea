/*
 * Lets the object climb upward while a small circle at the ladder transform overlaps ladderLayer.
 * FixedUpdate moves the position directly and turns gravity off while climbing. The movement
 * script reads the public onLadder flag through the static instance to block jumping on a ladder.
 */
using UnityEngine;

public class climbLadder : MonoBehaviour
{
    public static climbLadder instance;
    private bool canClimb;
    public bool onLadder;
    [SerializeField]
    private int climbingSpeed = 1;
    Vector2 pos;
    Animator anim;
    Rigidbody2D rb;
    [SerializeField]
    public Transform ladder;
    [SerializeField]
    public LayerMask ladderLayer;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        pos = transform.position;
        float v = Input.GetAxis("Vertical");
        if (v == 0)
        {
            anim.SetBool("canClimb", false);
        }
        if (v > 0 && isLadder())
        {
            onLadder = true;
            rb.gravityScale = 0;
            // Example: with climbingSpeed 1, v 1 and a 0.02 s step, y rises by 0.02.
            pos.y += climbingSpeed * v * Time.fixedDeltaTime;
            transform.position = pos;
            anim.SetBool("canClimb", true);
        }
        else
        {
            // Any input other than upward, including pressing down, restores gravity scale 1, so
            // the body drops off the ladder.
            onLadder = false;
            rb.gravityScale = 1;
            anim.SetBool("canClimb", false);
        }
    }
    bool isLadder()
    {
        canClimb = Physics2D.OverlapCircle(ladder.position, 0.02f, ladderLayer);
        return canClimb;
    }

}

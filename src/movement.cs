/*
 * Moves the object sideways in FixedUpdate by shifting its position from the Horizontal axis,
 * flips the sprite, and runs the walking sound and animation. Update quits on Escape and jumps on
 * Space. A jump needs the groundCheck circle touching groundLayer and
 * climbLadder.instance.onLadder false, so a climbLadder must exist in the scene.
 */
using UnityEngine;

public class movement : MonoBehaviour
{
    public int speed = 2;
    [SerializeField]
    public float jumpForce = 0.1f;
    private bool onFloor;
    public Transform groundCheck;
    public LayerMask groundLayer;
    Vector2 pos;
    Rigidbody2D rb;
    Animator anim;
    SpriteRenderer sprite;
    public AudioSource jump;
    public AudioSource walk;
    climbLadder Ladder;


    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)){
            Application.Quit();
        }
        if (Input.GetKeyDown(KeyCode.Space) && onGround() && !climbLadder.instance.onLadder)
        {
            jump.Play();
            // Impulse applies jumpForce at once along the object's up direction.
            rb.AddForce(transform.up * jumpForce, ForceMode2D.Impulse);
        }
    }

    void FixedUpdate()
    {
        float h = Input.GetAxis("Horizontal");
        flip(h);
        pos = transform.position;
        // Example: with speed 2, h 0.5 and a 0.02 s step, x moves by 0.02.
        pos.x += speed * h * Time.fixedDeltaTime;
        transform.position = pos;
        if (h < 0 || h > 0)
        {
            // On the first moving step this only starts the walk sound; isMoving turns true on
            // later steps, while the sound is playing.
            if (!walk.isPlaying)
            {
                walk.Play();
            }
            else if (walk)
            {
                anim.SetBool("isMoving", true);
            }
        }
        else
        {
            anim.SetBool("isMoving", false);
        }

    }

    void flip(float h)
    {
        // An h of zero leaves the current facing unchanged.
        if (h < 0)
        {
            sprite.flipX = true;
        }
        else if (h > 0)
        {
            sprite.flipX = false;
        }
    }
    bool onGround()
    {
        onFloor = Physics2D.OverlapCircle(groundCheck.position, 0.2f, groundLayer);
        return onFloor;
    }
}

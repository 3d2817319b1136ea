/*
 * Opens the chest the first time the player layer touches a circle at playerFind, playing its
 * animation and adding score through changeScore.instance; hasBeenOpened stops the chest from
 * scoring again.
 */
using UnityEngine;

public class openChest : MonoBehaviour
{
    public bool hasBeenOpened;
    private bool OnPlayer;
    public Animator anim;
    public Transform playerFind;
    public LayerMask playerLayer;

   
    void Update()
    {
        if (OnPlayerDetect() && !hasBeenOpened){
        anim.SetBool("openChest", true);
        this.hasBeenOpened = true;
        changeScore.instance.addPoints();
        }
    }

    public bool OnPlayerDetect()
    {
        this.OnPlayer = Physics2D.OverlapCircle(playerFind.position, 0.02f, playerLayer);
        return this.OnPlayer;
    }
}

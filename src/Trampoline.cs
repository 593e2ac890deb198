using UnityEngine;
/// <summary>
/// Launches the player upward with PlayerMovement.trampolineJump on both touch and leave.
/// </summary>
public class Trampoline : MonoBehaviour
{
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }
   
    /// <summary>
    /// Running on exit as well relaunches the player if contact was lost before it moved up.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
       TrampolineJump(collision);
    }
    void OnCollisionExit2D(Collision2D collision)
    {
         TrampolineJump(collision);
    }
    
    private void TrampolineJump(Collision2D collision)
    {
        //if we chech where is the player comming from
        if (collision.relativeVelocity.y <= 0f && collision.collider.tag == "Player")
        {
            Rigidbody2D rb = collision.collider.GetComponent<Rigidbody2D>();
            // GetComponent may return null; player.trampolineJump then throws even though rb was
            // checked.
            PlayerMovement player = collision.collider.GetComponent<PlayerMovement>();
    
            if (rb != null)
            {
    
                Vector2 velocity = rb.velocity;
                // Only vertical speed is replaced, so horizontal motion is kept.
                velocity.y = player.trampolineJump;
                rb.velocity = velocity;
                
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

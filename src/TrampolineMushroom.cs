/*
 * Bounces the player and flashes the mushroom sprite. Any collision swaps in the Active sprite and
 * starts a half-second timer, after which Update restores nonActive. Both entering and leaving
 * contact pass through TrampolineJump, which sets the player's upward speed.
 */
using UnityEngine;

public class TrampolineMushroom : MonoBehaviour
{
    public Animator anim;
    [SerializeField]
    private Sprite nonActive;
    [SerializeField]
    private Sprite Active;
    private SpriteRenderer houba;
    bool timer = false;
    float times = 0;
    // Start is called before the first frame update
    void Start()
    {
        houba = GetComponent<SpriteRenderer>();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        houba.sprite = Active;
        timer = true;
        // Resetting times means a new hit during the flash restarts the full half second.
        times = 0;
        TrampolineJump(collision);

    }
    void OnCollisionExit2D(Collision2D collision)
    {
        TrampolineJump(collision);
    }

    /// <summary>
    /// Runs only for a Player-tagged collider whose relative vertical velocity is at or below zero.
    /// The y velocity becomes the player's trampolineJump value, and x is kept.
    /// </summary>
    private void TrampolineJump(Collision2D collision)
    {
        //if we chech where is the player comming from
        if (collision.relativeVelocity.y <= 0f && collision.collider.tag == "Player")
        {
            Rigidbody2D rb = collision.collider.GetComponent<Rigidbody2D>();
            PlayerMovement player = collision.collider.GetComponent<PlayerMovement>();

            if (rb != null)
            {
                Vector2 velocity = rb.velocity;
                velocity.y = player.trampolineJump;
                rb.velocity = velocity;

            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (timer)
        {
            times += Time.deltaTime;
            if (times >= 0.5f)
            {
                houba.sprite = nonActive;
                times = 0;
                timer = false;
            }
        }
    }
}

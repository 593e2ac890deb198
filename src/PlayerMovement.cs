using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    // speed of the player
    private float speed = 8f;
    private float horizontal;
    public float jumpingPower;
    public float trampolineJump;
    private bool isFacingRight = true;
    private bool isPossibleFall;
    private Animator animator;
    [SerializeField]
    private GameObject background;
    private Transform tempTransform;
    [SerializeField]
    private Rigidbody2D rb;
    [SerializeField]
    private Transform groundCheck;
    [SerializeField]
    private LayerMask groundLayer;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        tempTransform = background.transform;
    }

    // Update is called once per frame
    void Update()
    {
        // GetAxisRaw gives -1, 0 or 1 with no smoothing, so the player stops instantly when keys
        // are released.
        horizontal = Input.GetAxisRaw("Horizontal");
        // using unity system conditon for Jump
        if (Input.GetButton("Jump"))
        {
            // Holding Jump shows the jump pose even mid-air or when no jump happens; the grounded
            // check below clears it.
            animator.SetBool("isJump", true);
        }
        // tempTransform points to the same transform as background, so this assigns the scale to
        // itself and changes nothing.
        background.transform.localScale = tempTransform.localScale;
        //jump condition

        if (Input.GetButtonDown("Jump") && IsGrounded()) // if the key is pressed AND the method is true (This method uses Physics2D system that was imported)
        {
            // Only vertical velocity is replaced, so running speed carries into the jump.
            rb.velocity = new Vector2(rb.velocity.x, jumpingPower);// the player will jump unsing the power given
            animator.SetBool("isJump", true); // play the animation here
        }
        // Runs after the jump, so on the jump frame itself the player may still be inside the
        // ground circle and the pose is cleared at once.
        if (IsGrounded() == true)
        {
            animator.SetBool("isJump", false);
        }
        animator.SetFloat("Speed", Mathf.Abs(horizontal));
        Flip();
    }

    private void FixedUpdate()
    {
        // Set in FixedUpdate so horizontal movement follows the physics step; vertical speed is
        // kept so gravity and jumps still apply.
        rb.velocity = new Vector2(horizontal * speed, rb.velocity.y);

    }
    // using Physics2D.System for the 2D game
    private bool IsGrounded()
    {
        // because these are for 2D game overlapingCircle was choosing instad of overled box
        return Physics2D.OverlapCircle(groundCheck.position, 0.2f, groundLayer); // color them in layers mask and choose.add item
    }
    /// <summary>
    /// Mirrors the player and the background together by negating x scale; zero input keeps the
    /// current facing.
    /// </summary>
    private void Flip() //this function checks where the player flipped left or right, is called in Update
    {
        // && binds tighter than ||, so this reads as (facing right and moving left) or (facing
        // left and moving right).
        if (isFacingRight && horizontal < 0f || !isFacingRight && horizontal > 0f) //left
        {
             isFacingRight = !isFacingRight;  // we flipped it so we can fall on the left or right side of the component
            // get access to the scale of player using Vector3 of player scale
            Vector3 scaler = transform.localScale;
            Vector3 scaler2 = background.transform.localScale;
            // change the X scale because in X axis it can flip
            scaler.x *= -1f;
            scaler2.x *= -1f;
            //commit the change x and xx to the variable player scale
            transform.localScale = scaler;
            background.transform.localScale = scaler2;
        }
       
    }
}

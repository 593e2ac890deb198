using UnityEngine;

public class cubeFall : MonoBehaviour
{

    private Rigidbody2D rb;
    private AudioSource Audio;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        Audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Plays the sound only when the body is moving upward at the moment of contact.
        if (rb.velocity.y > 0f)
        {
            Audio.Play();
        }
    }
}

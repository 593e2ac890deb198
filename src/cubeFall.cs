using UnityEngine;

public class cubeFall : MonoBehaviour
{

    private Rigidbody2D rgb;
    private AudioSource Audio;
    // Start is called before the first frame update
    void Start()
    {
        rgb = GetComponent<Rigidbody2D>();
        Audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Plays the sound only when the body is moving upward at the moment of contact.
        if (rgb.velocity.y > 0f)
        {
            Audio.Play();
        }
    }
}

/*
 * Breaks the block when something tagged "kostka" hits it. The hit sets the "Broke" animator flag,
 * plays the attached sound and sets counter to 1. Update then destroys the object about one second
 * later.
 */
using UnityEngine;

public class BrokenCube : MonoBehaviour
{
    public Animator anim;
    public float delay;
    private float actualTime = 0;
    public AudioSource tickSource;
    public int counter = 0;
    // Start is called before the first frame update
    void Start()
    {

    }
   
    // Update is called once per frame
    void Update()
    {
        if (1 == counter)
        {
            actualTime += Time.deltaTime;
            if (actualTime >= 1f)
            {
                Destroy(gameObject);
            }
        }
    }
    
    void OnCollisionEnter2D(Collision2D collision)
    {
        tickSource = GetComponent<AudioSource>();

        if (collision.collider.tag == "kostka")
        {
            counter = 1;
            anim.SetBool("Broke", true);
            tickSource.Play();

        }
    }
}

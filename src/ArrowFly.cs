using UnityEngine;

public class ArrowFly : MonoBehaviour
{
    // speed of the arrow can change later
    [SerializeField]
    private float speed;
 
    // Update is called once per frame
    void Update()
    {
        // Moves a fixed distance per second whatever the frame rate; speed is in world units per
        // second.
        transform.position += Vector3.right * Time.deltaTime * speed; //speed * time that is needed (from documentation)
    }
    //destroy the arrow if it hits something
    private void OnCollisionEnter2D(Collision2D collision) 
    {
        // Any collider that is not the player removes the arrow; the player only triggers a log,
        // so the arrow stays.
        if (collision.collider && collision.collider.tag != "Player")
        {
           Destroy(gameObject);
            
        }
        else
        {
           if(collision.collider.tag == "Player")
            {
                Debug.LogWarning("GameOver");
            }
            
        }
    }

}

using UnityEngine;

public class ArrowFlyLeft : MonoBehaviour
{
    // speed of the arrow can change later
    [SerializeField]
    private float speed;

    // Update is called once per frame
    void Update()
    {
        // Mirror of ArrowFly, moving along negative x at speed units per second.
        transform.position += Vector3.left * Time.deltaTime * speed;
    }
    private void OnCollisionEnter2D(Collision2D collision) //destroy the arrow if it hits something
    {
        // The player only gets a log entry; any other collider destroys the arrow.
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

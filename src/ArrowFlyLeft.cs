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
    private void OnCollisionEnter2D(Collision2D collision01) //destroy the arrow if it hits something
    {
        // The player only gets a log entry; any other collider destroys the arrow.
        if (collision01.collider && collision01.collider.tag != "Player")
        {
            Destroy(gameObject);

        }
        else 
        {
              if(collision01.collider.tag == "Player")
             {
                Debug.LogWarning("GameOver");
             }
        }
    }
}

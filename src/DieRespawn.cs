/*
 * Sends the player back to the last saved checkpoint on touch. Start looks up the object named
 * CheckPointManager, and both trigger and collision contact with the player call its loadFile.
 */
using UnityEngine;

public class DieRespawn : MonoBehaviour
{
    public CheckPointManager manager;
    // Start is called before the first frame update
    void Start()
    {
        manager = GameObject.Find("CheckPointManager").GetComponent<CheckPointManager>();
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            manager.loadFile();
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.CompareTag("Player"))
        {
            manager.loadFile();
        }
    }


}

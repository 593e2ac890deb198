/*
 * Turns the player's "push" animator flag on while the player touches this object and off when
 * contact ends. Every collision also logs the other collider's name.
 */
using UnityEngine;

public class TouchAvatar : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.LogWarning(collision.collider.name);
        // if tag is player 
        if (collision.collider.CompareTag("Player"))
        {
            collision.collider.GetComponent<Animator>().SetBool("push", true);
        }
    }
    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.collider.CompareTag("Player"))
        {
            collision.collider.GetComponent<Animator>().SetBool("push", false);
        }
    }

}

/*
 * Reloads the scene named in Respawn whenever the player touches this object, through either a
 * trigger overlap or a solid collision.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Die : MonoBehaviour
{
    public string Respawn;


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            SceneManager.LoadScene(Respawn);
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.CompareTag("Player"))
        {
            SceneManager.LoadScene(Respawn);
        }
    }
}

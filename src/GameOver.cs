/*
 * Handles scene changes for game over and the menus. Touching the trigger loads GameOver, and the
 * public button methods load other scenes. NewGame and LoadGame also store the "Load" preference
 * that CheckPointManager reads on Start.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class GameOver : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            SceneManager.LoadScene("GameOver");
        }
    }
    // new game
    public void NewGame()
    {
        SceneManager.LoadScene("intro");
        PlayerPrefs.SetInt("Load", 0);
    }
    // Load the game
    public void LoadGame()
    {
        SceneManager.LoadScene("finalcopy");
        PlayerPrefs.SetInt("Load", 1);
    }
    // restart the level
    public void RestartButton()
    {
        SceneManager.LoadScene("Level1");
    }
    // exit the scene
    public void ExitButton()
    {
        SceneManager.LoadScene("Main Menu");
    }
}

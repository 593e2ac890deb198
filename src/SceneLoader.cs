/*
 * QuitGame quits the application and then writes a log message.
 */
using UnityEngine;

public class SceneLoader : MonoBehaviour
{
    public void QuitGame()
    {
        Application.Quit();
        Debug.Log("Quited Successfully!");
    }
}

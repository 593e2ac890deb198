/*
 * Starts a fresh game by loading finalcopy with the "Load" preference set to 0.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class LoadMain : MonoBehaviour
{
    public void NewGame() 
    {
        SceneManager.LoadScene("finalcopy");
        PlayerPrefs.SetInt("Load", 0);
    }
}

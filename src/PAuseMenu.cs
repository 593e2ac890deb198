using UnityEngine.SceneManagement;
using UnityEngine;

public class PAuseMenu : MonoBehaviour
{
    [SerializeField]
    private GameObject MenuGraphics;
    /// <summary>
    /// Blocks Escape from pausing again while the menu is already open.
    /// </summary>
    private bool isRuning;
    // Start is called before the first frame update
    void Start()
    {
        isRuning = true;
    }
    public void Pause()
    {
        MenuGraphics.SetActive(true);
        isRuning = false;
        // Scaled-time timers and physics stop too, because they all read Time.deltaTime.
        Time.timeScale = 0f; //stops the time 
    }

    public void Resume()
    {
        Time.timeScale = 1f;
        isRuning = true;
        MenuGraphics.SetActive(false);
    }
    // switches the time back on and loads the Main Menu
    public void toMenu()
    {
        // Time must be restored before leaving, or the next scene would start frozen.
        Time.timeScale = 1f;
        SceneManager.LoadScene("Main Menu");
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && isRuning == true)  // when escape is pressed the game pauses, the game must be running to pause it
        {
            Pause();
        }
    }
}

/*
 * Drives the menu scripts directly and checks, through SceneManager and PlayerPrefs, which scene
 * each button loads and what Load flag it leaves, plus the pause menu's time scale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
    static void AssertLoaded(string scene, int load)
    {
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.Equal(load, PlayerPrefs.GetInt("Load"));
    }

    [Fact]
    public void ButtonsLoadTheirScenesWithTheLoadTheySet()
    {
        var gameOver = Make<GameOver>();
        gameOver.gameObject.SendMessage("OnTriggerEnter2D", Make<Collider2D>("Player"));
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
        gameOver.LoadGame();
        AssertLoaded("finalcopy", 1);
        gameOver.NewGame();
        AssertLoaded("intro", 0);
        PlayerPrefs.SetInt("Load", 1);
        // Load was set to 1 first, so the 0 read after shows LoadMain clears it.
        Make<LoadMain>().NewGame();
        AssertLoaded("finalcopy", 0);
        gameOver.RestartButton();
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        gameOver.ExitButton();
        Assert.Equal("Main Menu", SceneManager.GetActiveScene().name);

        bool quit = false;
        void OnQuit() => quit = true;
        // The handler is removed again because Application.quitting is static and would outlive
        // the test.
        Application.quitting += OnQuit;
        Make<SceneLoader>().QuitGame();
        Application.quitting -= OnQuit;
        Assert.True(quit);
    }

    [Fact]
    public void EscapePausesAndTheButtonsRestartTime()
    {
        var pause = Make<PAuseMenu>();
        var graphics = new GameObject("menu");
        // Starts hidden so the test sees Escape show it.
        graphics.SetActive(false);
        Set(pause, "MenuGraphics", graphics);
        pause.gameObject.SendMessage("Start");

        Input.pressed.Add("Escape");
        pause.gameObject.SendMessage("Update");
        Assert.True(graphics.activeSelf);
        Assert.Equal(0, Time.timeScale);
        pause.Resume();
        Assert.False(graphics.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // toMenu restores time scale 1 even when called while paused.
        pause.Pause();
        pause.toMenu();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Main Menu", SceneManager.GetActiveScene().name);
    }
}

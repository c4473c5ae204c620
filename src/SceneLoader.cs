/*
 * Handles scene changes and quitting; every load resets the shared brick counter so the next
 * scene's bricks count up from zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public void LoadNextScene()
    {
        brick.breakablecount = 0;
        int CurrentSceneIndex = SceneManager.GetActiveScene().buildIndex;
        // Relies on levels being placed one after another in the build order.
        SceneManager.LoadScene(CurrentSceneIndex + 1);
    }
    public void LoadLooseScene()
    {
        SceneManager.LoadScene("Lose screen");
        brick.breakablecount = 0;
    }
    public void FirstScene()
    {
        brick.breakablecount = 0;
        SceneManager.LoadScene(0);
    }

    public void QuitGame()
    {
        Application.Quit();
        Debug.Log("Quit Requested");
    }
    /// <summary>
    /// A brick calls this after it breaks; the next scene loads once no bricks remain.
    /// </summary>
    public void brickcount()
    {
        if (brick.breakablecount <= 0)
        {
            LoadNextScene();
        }
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Menu actions rely on scene build order. Next, replay, one back and two back are all offsets from
/// the active scene's build index.
/// </summary>
public class ButtonsC : MonoBehaviour
{
    public GameObject Sound;
   public void PlayTheGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        // The click sound is instantiated after LoadScene is requested, and that load completes at
        // the end of the frame, so the sound is kept through it.
        GameObject sound = Instantiate(Sound);
        DontDestroyOnLoad(sound);
        Destroy(sound, 2f);
    }
    public void QuitGame()
    {
        Debug.Log("exit");
        // Application.Quit has no effect in the editor, which is why the log line is the only
        // visible result there.
        Application.Quit();
        Destroy(Instantiate(Sound), 2f);
    }
    public void BackToMenu()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
        GameObject sound = Instantiate(Sound);
        DontDestroyOnLoad(sound);
        Destroy(sound, 2f);
    }
    public void ReplayLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        GameObject sound = Instantiate(Sound);
        DontDestroyOnLoad(sound);
        Destroy(sound, 2f);
    }
    public void BackToMenu2()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex -2);
        GameObject sound = Instantiate(Sound);
        DontDestroyOnLoad(sound);
        Destroy(sound, 2f);
    }
    
}

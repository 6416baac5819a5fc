using UnityEngine;
using UnityEngine.SceneManagement;

public class Replay : MonoBehaviour
{
    public GameObject sonidoR;
    public GameObject sonidoGH;
    public void ReplayLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // The new scene has not replaced the current one yet, so the sound is kept through the
        // load, or it would be removed with the scene being left.
        GameObject sound = Instantiate(sonidoR);
        DontDestroyOnLoad(sound);
        Destroy(sound, 2f);
    }
    public void GoHome()
    {
        // The home scene must sit one build index before the level.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
        GameObject sound = Instantiate(sonidoGH);
        DontDestroyOnLoad(sound);
        Destroy(sound, 2f);
    }
}

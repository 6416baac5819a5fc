using UnityEngine;
using UnityEngine.SceneManagement;

public class Replay : MonoBehaviour
{
    public GameObject sonidoR;
    public GameObject sonidoGH;
    public void ReplayLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // The new scene has not replaced the current one yet, so the sound spawns in the scene
        // being left.
        Instantiate(sonidoR);
    }
    public void GoHome()
    {
        // The home scene must sit one build index before the level.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
        Instantiate(sonidoGH);
    }
}

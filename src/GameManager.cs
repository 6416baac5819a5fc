/*
 * Shows the game-over screen when the game ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    bool gameHasEnded = false;
    public GameOverScreen GameOverScreen;

    public void EndGame()
    {
        if(gameHasEnded == false)
        {
            gameHasEnded = true;
            Debug.Log("GAME OVER");
        }
        // This call runs on every EndGame call; the flag only limits the log to once.
        GameOverScreen.Setup();
    }
}

using UnityEngine;

/// <summary>
/// Spawns enemies in timed waves. Each wave starts once the elapsed time passes its creationTime,
/// then emits enemyCount copies spaced spawnTime apart.
/// </summary>
public class EnemiesWavesController : MonoBehaviour
{
    [System.Serializable]
    public class EnemyWave
    {
        public float creationTime;
        public int enemyCount;
        public float spawnTime;
        public GameObject enemyType;

        // Variables used internally to control the state of the wave
        [HideInInspector]
        public bool hasStarted;
        [HideInInspector]
        public bool hasFinished;
        [HideInInspector]
        public int currentEnemy;
        [HideInInspector]
        public float nextEnemyTime;
    }
    public EnemyWave[] enemyWaves;
    private float timeCounter;
    public static bool gameOver;
    public GameObject GO;
    void Start()
    {
        timeCounter = 0f;
    }
    void Update()
    {
        // The counter runs on scaled time, so pausing with timeScale 0 also pauses the waves.
        timeCounter += Time.deltaTime;
        WavesUpdate();
    }
    void WavesUpdate()
    {
        // Waves run independently and can overlap. With creationTime 5, count 3 and spawnTime 2,
        // spawns come at about 5, 7 and 9 s.
        for (int idx = 0; idx < enemyWaves.Length; idx++) // Iterate through arrays, check whether it is the time to spawn or not
        { // If it is the time to create a new wave
            if (!enemyWaves[idx].hasFinished) // Check it has not finished
            {
                if (enemyWaves[idx].hasStarted)
                { // If it has started
                    if (timeCounter > enemyWaves[idx].nextEnemyTime)
                    { // Spawn an entity
                        // The spawned object is placed by its own Start, so no position is given
                        // here.
                        Instantiate(enemyWaves[idx].enemyType);
                        enemyWaves[idx].nextEnemyTime = timeCounter + enemyWaves[idx].spawnTime;
                        enemyWaves[idx].currentEnemy++;
                        // An enemyCount of 0 or less still spawns one enemy before the wave is
                        // marked finished.
                        if (enemyWaves[idx].currentEnemy >= enemyWaves[idx].enemyCount)
                        {
                            enemyWaves[idx].hasFinished = true;
                        }
                    } // If it is not waiting, then create an object and wait until the time of cration
                }
                else if (timeCounter > enemyWaves[idx].creationTime)
                {
                    enemyWaves[idx].hasStarted = true;
                    // Setting this to the current time makes the first enemy appear on the next
                    // frame, not after one spawnTime.
                    enemyWaves[idx].nextEnemyTime = timeCounter;
                }
            }
        }
    }
}

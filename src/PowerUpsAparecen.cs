/*
 * Spawns one of three power-up prefabs, chosen at random, 10 seconds after start and then every 15
 * seconds.
 */
using UnityEngine;

public class PowerUpsAparecen : MonoBehaviour
{
    public GameObject PowerUp1;
    public GameObject PowerUp2;
    public GameObject PowerUp3;
    void Start()
    {
        InvokeRepeating("PowerUps", 10, 15);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void PowerUps()
    {
        // The integer Random.Range excludes its upper bound, so it yields 0, 1 or 2.
        switch (Random.Range(0, 3))
        {
            case 0:
                Instantiate(PowerUp1);
                break;
            case 1:
                Instantiate(PowerUp2);
                break;
            case 2:
                Instantiate(PowerUp3);
                break;
        }
    }
}

/*
 * Pickup that spawns at a random spot in a fixed area and, on touching the player, switches its
 * cannon, plays a sound and removes itself.
 */
using UnityEngine;

public class FirePU : MonoBehaviour
{
    public int ShootFire = 1;
    public GameObject PowerUpSound;
    void Start()
    {
        transform.position = new Vector2(Random.Range(-8.27f, 3.83f),Random.Range(-1.91f, -4.37f));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Sends ShootFire (1 by default) to the player's ChangeCannon, which turns on only
            // Shoots[1].
            collision.gameObject.SendMessage("ChangeCannon", ShootFire);
            Destroy(Instantiate(PowerUpSound), 2f);
            Destroy(gameObject);
        }
    }
}

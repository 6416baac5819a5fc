/*
 * Ammo pickup that sends ShootFire to the player's ChangeCannon on contact. It has no Start, so it
 * stays where it was placed.
 */
using UnityEngine;

public class Municion : MonoBehaviour
{
    public int ShootFire = 1;
    public GameObject PowerUpSound;
    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            collision.gameObject.SendMessage("ChangeCannon", ShootFire);
            // The pickup sound is removed after 1 second, shorter than the 2 seconds used by the
            // other pickups.
            Destroy(Instantiate(PowerUpSound),1f);
            Destroy(gameObject);
        }
    }
}

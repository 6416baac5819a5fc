/*
 * Mine with one life point by default that explodes after taking enough hits. Hits can come from
 * any bullet tag, the player, or Puno. On death it spawns an explosion and a sound, each removed
 * after 1 second, and destroys itself 0.6 seconds later.
 */
using UnityEngine;

public class MinaBuum : MonoBehaviour
{
    /// <summary>
    /// Every tag below takes off exactly 1, so the default of 1 means the first qualifying contact
    /// sets it off.
    /// </summary>
    public int life = 1;
    public GameObject explosion;
    public GameObject explosionSound;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Once life is spent, later contacts during the 0.6 second wait are ignored, so the
        // explosion spawns only once.
        if (life <= 0)
        {
            return;
        }
        if(collision.tag == "Bullet")
        {
            life--;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.6f);
            }
        }
        if (collision.tag == "SuperBullet")
        {
            life--;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.6f);
            }
        }
        if (collision.tag == "UltraBullet")
        {
            life--;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.6f);
            }
        }
        // Touching the player also uses up a life point, so the mine blows up on contact with the
        // player as well as when shot.
        if (collision.tag == "Player")
        {
            life--;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.6f);
            }
        }
        if (collision.tag == "Puno")
        {
            life--;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.6f);
            }
        }
    }
    /// <summary>
    /// Called by Invoke after the death delay.
    /// </summary>
    void DEAD()
    {
        
        Destroy(gameObject);
    }
}

/*
 * Flying enemy that crosses the upper band leftward at a random speed and wraps around. It takes
 * the same tag-based damage as MotoGuyEnemy but has no death animation. On death it spawns an
 * explosion and a sound, each removed after 1 second, and destroys itself 0.1 seconds later. Life
 * checked on entry blocks extra hits during that short delay.
 */
using UnityEngine;

public class PlainEnemy : MonoBehaviour
{
    public int life = 10;
    public Animator Plain;
    private float vel;
    public GameObject explosion;
    public GameObject explosionSound;

    // Start is called before the first frame update
    void Start()
    {
        // Speed is picked once, between 7 and 12 units per second.
        vel = UnityEngine.Random.Range(7f, 12f);
        // Enters at x = 12 with a height between 2 and 5.
        transform.position = new Vector2(12f, Random.Range(5f, 2f));
    }
    // Update is called once per frame
    void Update()
    {
        PlainEnemyMovement();
    }
    void PlainEnemyMovement()
    {
        transform.Translate(Vector2.left * vel * Time.deltaTime);
        // Past x = -11.2 it jumps to x = 15, further right than its first spawn, with a new height
        // between 2 and 5.
        if (transform.position.x < -11.2f)
        {
            transform.position = new Vector2(15, Random.Range(5f, 2f));
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (life <= 0)
        {
            return;
        }
        // Damage is 1 for Bullet, 3 for SuperBullet, 9 for UltraBullet and 10 for Puno. At 10 life
        // that means ten Bullets, four SuperBullets (10 → 7 → 4 → 1 → -2), two UltraBullets or one
        // Puno.
        if (collision.tag == "Bullet")
        {
            life--;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.1f);
            }
        }
        if (collision.tag == "SuperBullet")
        {
            life -= 3;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.1f);
            }
        }
        if (collision.tag == "UltraBullet")
        {
            life -= 9;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.1f);
            }
        }
        if (collision.tag == "Puno")
        {
            life -= 10;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.1f);
            }
        }
    }
    void DEAD()
    {

        Destroy(gameObject);
    }
}

/*
 * Starts a projectile at x 2.93 and a random height between -4.15 and -1.81, moves it left at vel,
 * and removes it quietly past x -10.1. Every Player, Bullet, SuperBullet or UltraBullet trigger
 * costs one life. With 2 life it survives the first such contact and explodes, with its sound, on
 * the second.
 */
using UnityEngine;

public class SuperBulletBoss : MonoBehaviour
{
    public int life = 2;
    /// <summary>
    /// Nothing here assigns vel, so it comes from the Inspector; at 0 the projectile stays where
    /// Start placed it.
    /// </summary>
    public float vel;
    public GameObject explosion;
    public GameObject explosionSound;
    void Start()
    {
        transform.position = new Vector2(2.93f, Random.Range(-1.81f, -4.15f));

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate((Vector2.left) * vel * Time.deltaTime);
        if (transform.position.x < -10.1f)
        {
            Destroy(gameObject);
        }


    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Unlike the enemy cars, this object also counts Player contact, and every handled tag
        // does the same 1 damage.
        if (collision.tag == "Player")
        {
            life -= 1;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(gameObject);
            }
        }
        if (collision.tag == "Bullet")
        {
            life -= 1;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(gameObject);
            }
        }
        if (collision.tag == "SuperBullet")

        {

            life -= 1;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(gameObject);
            }



        }

        if (collision.tag == "UltraBullet")

        {

            life -= 1;
            if (life <= 0)

            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(gameObject);
            }



        }

        




    }

       
    }

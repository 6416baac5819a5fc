/*
 * Drops a projectile from a random x between -8.24 and 3.92 at y 6, moving straight down at a
 * fixed 10 units per second, with a launch sound kept for five seconds. It explodes by itself when
 * it passes y -3.47. Otherwise it loses life by the tag of whatever trigger it meets. Once life is
 * zero or less it spawns the explosion, its sound and a damage sound, each cleared after one
 * second, then removes itself.
 */
using UnityEngine;

public class BulletBossMini : MonoBehaviour
{
    /// <summary>
    /// With a starting life of 1, a single hit of any of the four handled tags brings life to zero
    /// or below.
    /// </summary>
    public int life=1;
    float vel;
    public GameObject explosion;
    public GameObject explosionSound;
    public GameObject DanoSound;
    public GameObject CoheteSound;
    void Start()
    {
        transform.position = new Vector2(Random.Range(-8.24f, 3.92f), 6);
        vel = 10;
        Destroy(Instantiate(CoheteSound), 5f);
    }
    void Update()
    {
        BulletMovement();
    }
    void BulletMovement()
    {
        transform.Translate((Vector2.down) * vel * Time.deltaTime);
        if (transform.position.y < -3.47f)
        {
            Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
            Destroy(Instantiate(explosionSound), 1f);
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Bullet")
        {
            // Damage per tag is 1, 3, 9 and 10. Each check is a separate if, and a collider
            // carries one tag, so only the matching branch applies.
            life -= 1;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(Instantiate(DanoSound), 1f);
                Destroy(gameObject);
            }
        }
        if (collision.tag == "SuperBullet")

        {

            life -= 3;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(Instantiate(DanoSound), 1f);
                Destroy(gameObject);
            }



        }

        if (collision.tag == "UltraBullet")

        {

            life -= 9;
            if (life <= 0)

            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(Instantiate(DanoSound), 1f);

                Destroy(gameObject);
            }



        }

        if (collision.tag == "Puno")

        {

            life -= 10;
            if (life <= 0)

            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(Instantiate(DanoSound), 1f);
                Destroy(gameObject);
            }



        }

    }




}

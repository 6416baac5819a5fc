/*
 * Sends a small car in from x 9.7 at a random height between -4.44 and -1.61, moving left at 15 to
 * 17 units per second, with a car sound kept for five seconds. It is removed without effects once
 * past x -10.12. Hits lower life by tag. When life is zero or less it spawns an explosion, its
 * sound and a damage sound, each cleared after one second, and removes itself at once.
 */
using UnityEngine;

public class MiniCarExplo : MonoBehaviour
{
    /// <summary>
    /// With 2 life, it takes two Bullet hits, while one hit of any other handled tag (3, 9 or 10
    /// damage) is enough.
    /// </summary>
    public int life = 2;
   
    float vel;
    public GameObject explosion;
    public GameObject explosionSound;
    public GameObject DanoSound;
    public GameObject CarSound;
    void Start()
    {
        transform.position = new Vector2(9.7f, Random.Range(-1.61f, -4.44f));
        vel = Random.Range(15f, 17f);
        Destroy(Instantiate(CarSound), 5f);
    }
    void Update()
    {
        MiniCarMovement();
    }
    void MiniCarMovement()
    {
        transform.Translate((Vector2.left) * vel * Time.deltaTime);
        // Leaving past the left edge removes the car with no explosion or sound.
        if (transform.position.x < -10.12f)
        {
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Bullet")
        {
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

/*
 * Drives an enemy car in from x -10, at a random height between -4 and -1 and a speed of 5 to 8
 * units per second, then holds it at x 7.12. Hits lower life by collider tag. At zero it fires the
 * DeadCar animation trigger and spawns an explosion with its sound, each cleared after one second,
 * and DEAD removes the car 0.8 seconds later.
 */
using UnityEngine;

public class Car_Enemy : MonoBehaviour
{
    /// <summary>
    /// Worked counts against 10 life: one Puno hit kills, SuperBullet needs 4 hits (3 × 4 = 12),
    /// and an UltraBullet plus one Bullet makes exactly 10.
    /// </summary>
    public int life = 10;
    public Animator Coche;
    
    float vel;
    public GameObject explosion;
    public GameObject explosionSound;
    void Start()
    {
        transform.position = new Vector2(-10f, Random.Range(-1f, -4f));
        vel = Random.Range(5f, 8f);
    }
    void Update()
    {
        CarMovement();
    }
     void CarMovement()
    {
        transform.Translate((Vector2.right) * vel * Time.deltaTime);
        if (transform.position.x > 7.12f)
        {
            // Once clamped, the car stays at x 7.12 until destroyed, since nothing else moves it
            // back.
            transform.position = new Vector2(7.12f, transform.position.y);
        }
    }



    /// <summary>
    /// Damage is 1, 3, 9 or 10 by tag against 10 life. Hits that land during the 0.8 s death delay
    /// are ignored.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (life <= 0)
        {
            return;
        }
        if (collision.tag == "Bullet")
        {
            life -= 1;
            if (life <= 0)
            {
                Coche.SetTrigger("DeadCar");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                // The 0.8 s delay gives the DeadCar animation time to play before the object
                // disappears.
                Invoke("DEAD", .8f);
            }
        }
        if (collision.tag == "SuperBullet")

        {

            life -= 3;
            if (life <= 0)
            {
                Coche.SetTrigger("DeadCar");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);

                Invoke("DEAD", .8f);
            }



        }

        if (collision.tag == "UltraBullet")

        {

            life -= 9;
            if (life <= 0)

            {
                Coche.SetTrigger("DeadCar");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", .8f);
            }



        }

        if (collision.tag == "Puno")

        {

            life -= 10;
            if (life <= 0)

            {
                Coche.SetTrigger("DeadCar");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", .8f);
            }



        }

    }
    /// <summary>
    /// Reached only through the Invoke in the hit branch that brings life to zero.
    /// </summary>
    void DEAD()
    {
       

        Destroy(gameObject);
       

    }


}

/*
 * Enemy projectile that moves left each frame and is removed past the left edge or when hit. With
 * the default life of 1, any contact from the player or one of the three bullet tags destroys it
 * at once, spawning an explosion and a sound that are each removed after 1 second.
 */
using UnityEngine;

public class ShootControl_EnemyOne : MonoBehaviour
{
    /// <summary>
    /// Each of the four handled tags subtracts exactly 1, so a life of n takes n contacts.
    /// </summary>
    public int life = 1;
    public float vel;
    public GameObject explosion;
    public GameObject explosionSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector2.left * vel * Time.deltaTime);
        // Past x = -10.1 it is removed without an explosion.
        if(transform.position.x < -10.1f)
        {
            Destroy(gameObject);
        }
    }	

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Hitting the player also uses up its life, so the projectile is removed on that contact
        // as well as when shot.
        if(collision.tag == "Player")
        {
            life--;
            if(life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(gameObject);
            }
            } 

        if (collision.tag == "Bullet")
        {
            life--;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion,transform.position,Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(gameObject);
            }
        }
        if (collision.tag == "SuperBullet")
        {
            life--;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(gameObject);
            }
        }
        if (collision.tag == "UltraBullet")
        {
            life--;
            if (life <= 0)
            {
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Destroy(gameObject);
            }
        }

    }
}

/*
 * Moves the object straight down at vel units per second and removes it once it falls below y
 * -5.5; when it touches a Player-tagged collider it spawns an explosion and its sound, each
 * cleared after one second, then removes itself.
 */
using UnityEngine;

public class BombPlain : MonoBehaviour
{

    public float vel;
    public GameObject explosion;
    public GameObject explosionSound;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate((Vector2.down) * vel * Time.deltaTime);
        if (transform.position.y < -5.5f)
        {
            Destroy(gameObject);
        }


    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
            Destroy(Instantiate(explosionSound), 1f);
            Destroy(gameObject);
        }

        

    }


}

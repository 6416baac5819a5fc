/*
 * Enemy that drives left along the ground band and wraps back to the right edge. It drops a Mina
 * prefab on a timer and dies from accumulated hits. Update moves it each frame, and
 * InvokeRepeating calls MinaAttack. OnTriggerEnter2D subtracts damage by tag; when life reaches 0
 * or below, it triggers the death animation and effects and schedules DEAD. Hits after death are
 * ignored through the life check.
 */
using UnityEngine;

public class MotoGuyEnemy : MonoBehaviour
{
    public int life = 10;
    public Animator Moto;
    private float vel;
    public GameObject explosion;
    public GameObject explosionSound;
    public GameObject Mina;
    // Start is called before the first frame update
    void Start()
    {
        // Speed is picked once per spawn, between 10 and 14 units per second, and kept through
        // every wrap.
        vel = Random.Range(10f, 14f);
        transform.position = new Vector2(11, Random.Range(-1f, -4f));
        // First mine drops 3 seconds after spawn, then one every 2 seconds until its life runs
        // out.
        InvokeRepeating("MinaAttack", 3f, 2f);
    }

    // Update is called once per frame
    void Update()
    {
        MotoGuyMovement();
    }
    void MinaAttack() //Mina De Tiempo
    {
        // InvokeRepeating keeps calling this until the object is destroyed, so this check stops
        // mines from dropping during the death delay.
        if (life <= 0)
        {
            return;
        }
        Instantiate(Mina, transform.position, Quaternion.identity);
    }
    void MotoGuyMovement()//Movimiento De Moto Guy
    {
        transform.Translate(Vector2.left * vel * Time.deltaTime);
        // When it passes x = -11.12, it reappears at x = 10 with a new random y between -4 and -1.
        if (transform.position.x < -11.12f)
        {
            transform.position = new Vector2(10, Random.Range(-1f, -4f));
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A collider has one tag, so at most one branch below runs per contact; this guard blocks
        // damage once dead.
        if (life <= 0)
        {
            return;
        }
        // Damage per hit is 1 for Bullet, 3 for SuperBullet, 9 for UltraBullet and 10 for Puno.
        // From 10 life, one Puno hit kills at once, while two UltraBullets go 10 → 1 → -8.
        if(collision.tag == "Bullet")
        {
            life--;
            if(life <= 0)
            {
                Moto.SetTrigger("DeadMoto");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                // The 0.8 second delay lets the DeadMoto animation play; hits landing meanwhile
                // are ignored.
                Invoke("DEAD", 0.8f);
            }
        }
        if (collision.tag == "SuperBullet")
        {
            life -= 3;
            if (life <= 0)
            {
                Moto.SetTrigger("DeadMoto");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.8f);
            }
        }
        if (collision.tag == "UltraBullet")
        {
            life -= 9;
            if (life <= 0)
            {
                Moto.SetTrigger("DeadMoto");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.8f);
            }
        }
        if(collision.tag == "Puno")
        {
            life -= 10;
            if(life <= 0)
            {
                Moto.SetTrigger("DeadMoto");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1f);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 0.8f);
            }
        }
       
    }
    void DEAD()
    {
        Destroy(gameObject);
    }
}

/*
 * Runs a boss that drives in from x 14 at a random 8 to 10 units per second and stops at x 7.21.
 * While WAITING, Attacks rolls each frame; three outcomes start an attack coroutine that spawns
 * six copies of one prefab and sets WAITING again four seconds later. Hits lower life by tag. At
 * zero, it fires both death animation triggers, an explosion and its sound, then two seconds later
 * loads the next scene in build order and removes itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class CarBoss : MonoBehaviour
{
    /// <summary>
    /// ATTACKING blocks new rolls until the running coroutine sets WAITING again.
    /// </summary>
    public enum stateBoss {ATTACKING,WAITING}
    public  stateBoss state=stateBoss.WAITING;
    public Animator BossCar;
    public Animator BossAni;
    float vel;
    public GameObject explosion;
    public GameObject explosionSound;
    public GameObject Sound;
    public GameObject MissilUp;
    public GameObject MiniExplo;
    public GameObject BiGBala;
    /// <summary>
    /// Hits cost 2, 1, 8 or 5 by tag, so 250 life takes 125 Bullet hits, or 32 UltraBullet hits
    /// because 31 × 8 = 248 still leaves 2.
    /// </summary>
    public int life = 250;
    void Start()
    {
        transform.position = new Vector2(14f, -2.93f);
        vel = Random.Range(8f, 10f);
    }
    void Update()
    {
        Attacks();
        CarMovement();
    }
    void CarMovement()
    {
        transform.Translate((Vector2.left) * vel * Time.deltaTime);
        if (transform.position.x < 7.21f)
        {
            // Translate keeps pushing left every frame, and this clamp undoes it, parking the boss
            // at x 7.21.
            transform.position = new Vector2(7.21f, transform.position.y);
        }
    }



    /// <summary>
    /// Hits after life reaches zero are ignored, so the death plays and DEAD is queued once.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (life <= 0)
        {
            return;
        }
        if (collision.tag == "Bullet")
        {
            life -= 2;
            Destroy(Instantiate(Sound), 1f);
            if (life <= 0)
            {
                BossCar.SetTrigger("DeadCarBoss");
                BossAni.SetTrigger("DeadBoss");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                // The two-second delay lets the death animations and explosion play before the
                // scene changes.
                Invoke("DEAD", 2);
            }
        }
        if (collision.tag == "SuperBullet")

        {

            Destroy(Instantiate(Sound), 1f);
            life -= 1;
            if (life <= 0)
            {
                BossCar.SetTrigger("DeadCarBoss");
                BossAni.SetTrigger("DeadBoss");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);

                Invoke("DEAD", 2);
            }



        }

        if (collision.tag == "UltraBullet")

        {



            life -= 8;
            Destroy(Instantiate(Sound), 1f);
            if (life <= 0)

            {
                BossCar.SetTrigger("DeadCarBoss");
                BossAni.SetTrigger("DeadBoss");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);
                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 2);
            }



        }

        if (collision.tag == "Puno")

        {
            life -= 5;
            Destroy(Instantiate(Sound), 1f);
            if (life <= 0)

            {
                BossCar.SetTrigger("DeadCarBoss");
                BossAni.SetTrigger("DeadBoss");
                Destroy(Instantiate(explosion, transform.position, Quaternion.identity), 1);

                Destroy(Instantiate(explosionSound), 1f);
                Invoke("DEAD", 2);
            }



        }

    }







    void DEAD()
    {
        // buildIndex + 1 loads the scene that follows this one in the build settings.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);


        Destroy(gameObject);


    }
    void Attacks()
    {
        if (state == stateBoss.WAITING)
        {

            // Integer Random.Range excludes 4, so results are 0 to 3. A 3 takes the default branch
            // and the boss rolls again next frame.
            switch (Random.Range(0, 4))

            {
                default:



                    return;
                case 0:

                    // Setting ATTACKING before starting the coroutine stops later frames from
                    // starting a second attack.
                    state = stateBoss.ATTACKING;
                    MissilAtA();

                    break;
                case 1:
                    state = stateBoss.ATTACKING;
                    BigBalalAtA();
                    break;
                case 2:
                    state = stateBoss.ATTACKING;
                    MiniBoombAtA();
                    break;

            }



        }
    }
    void MissilAtA()
    {
        StartCoroutine(MissilAttack());




    }


    /// <summary>
    /// Instantiate without a position uses the prefab's stored transform, so the six copies start
    /// at the same place unless their own scripts move them.
    /// </summary>
    IEnumerator MissilAttack()
    {
        Instantiate(MissilUp);
        Instantiate(MissilUp);
        Instantiate(MissilUp);
        Instantiate(MissilUp);
        Instantiate(MissilUp);
        Instantiate(MissilUp);
        // This wait is the cooldown before Attacks may roll again.
        yield return new WaitForSeconds(4f);
        state = stateBoss.WAITING;

    }
    void BigBalalAtA()
    {

        StartCoroutine(BigBalaAttack());

    }

    IEnumerator BigBalaAttack()
    {

        Instantiate(BiGBala);
        Instantiate(BiGBala);
        Instantiate(BiGBala);
        Instantiate(BiGBala);
        Instantiate(BiGBala);
        Instantiate(BiGBala);


        yield return new WaitForSeconds(4f);
        state = stateBoss.WAITING;
    }

    void MiniBoombAtA()
    {

        StartCoroutine(MiniBoombAttack());

    }

    IEnumerator MiniBoombAttack()
    {

        Instantiate(MiniExplo);
        Instantiate(MiniExplo);
        Instantiate(MiniExplo);
        Instantiate(MiniExplo);
        Instantiate(MiniExplo);
        Instantiate(MiniExplo);

        yield return new WaitForSeconds(4f);
        state = stateBoss.WAITING;
    }


}

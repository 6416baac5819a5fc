/*
 * Places a pickup at a random spot on start. When an object tagged Player touches it, it spawns
 * three effect objects that last 10 seconds and a sound that lasts 2, then removes itself.
 */
using UnityEngine;

public class SummonPU : MonoBehaviour
{
    public GameObject SummonTitan;
    public GameObject SummonAttack;
    public GameObject SummonIcon;
    public GameObject PowerUpSound;
    void Start()
    {
        transform.position = new Vector2(Random.Range(-8.27f, 3.83f), Random.Range(-1.91f, -4.37f));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            Destroy(Instantiate(SummonTitan, transform.position, Quaternion.identity), 10);
            Destroy(Instantiate(SummonAttack, transform.position, Quaternion.identity), 10);
            Destroy(Instantiate(SummonIcon, transform.position, Quaternion.identity), 10);
            Destroy(Instantiate(PowerUpSound), 2);
            // The timed destroys are scheduled on the spawned objects, so they still run after
            // this pickup is gone.
            Destroy(this.gameObject);
        }
    }
}

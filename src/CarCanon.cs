/*
 * Spawns one Misil at this object's position every second, starting 3.5 seconds after Start: a
 * 3-second Invoke sets up the repeat, which first fires half a second later.
 */
using UnityEngine;

public class CarCanon : MonoBehaviour
{
    public GameObject explosion;
    public GameObject explosionSound;
    public GameObject Misil;
    void Start()
    {
        Invoke("MissilAttackRepiting", 3f);
       
    }
    void Update()
    {
        
    }
    void MissilAttackRepiting()
    {

        InvokeRepeating("MissilAttack", .5f, 1f);
    }
    void MissilAttack()
    {
        Instantiate(Misil, transform.position, Quaternion.identity);
    }
}

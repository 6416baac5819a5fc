/*
 * Puno object that plays an entry sound for 3 seconds and sets its start position when created. It
 * plays another sound on each Enemy contact without being removed.
 */
using UnityEngine;

public class PunoPU : MonoBehaviour
{
    public GameObject PunoSoundA;
    public GameObject SoundInvo;
    void Start()
    {
        Destroy(Instantiate(SoundInvo), 3f);
        // The Vector3 built from two values has z = 0. A y of 9.14 starts it above the player's
        // band.
        transform.position = new Vector3(5.98f, 9.14f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Each contact spawns a new 2-second sound. Puno is not destroyed, so it can hit many
        // enemies.
        if(collision.tag == "Enemy")
        {
            Destroy(Instantiate(PunoSoundA), 2f);
        }
    }
}

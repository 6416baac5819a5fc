/*
 * Cannon that fires one of two projectiles from puntodelshoot depending on the mouse button held,
 * with a 0.9 second cooldown. Each shot spawns its own sound, removed after 2 seconds, and a
 * projectile removed after 3 seconds.
 */
using UnityEngine;

public class Player_Canon : MonoBehaviour
{
    public Transform puntodelshoot;
    public GameObject shoot;
    public GameObject shoot2;
    public GameObject shoot_Sound;
    public GameObject shoot_Sound2;
    private float fireRate;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        this.Balasoscontrol();
    }
    void Balasoscontrol()
    {
       
        // Time since the last shot. It accumulates without limit while idle and is reset to 0 when
        // firing.
        fireRate += Time.deltaTime;

        if (Input.GetMouseButton(0) && fireRate > 0.9f)
        {
            
            GameObject m;
            m = Instantiate(shoot_Sound);
            fireRate = 0f;
            Destroy(Instantiate(shoot, puntodelshoot.position, puntodelshoot.rotation),3f);
            Destroy(m, 2f); /* Detruir El Sonido */
        }
        // Shares the timer with the left button, so both buttons together still fire only once per
        // cooldown.
        if (Input.GetMouseButton(1) && fireRate > 0.9f)
        {
            GameObject n;
            n = Instantiate(shoot_Sound2);
            fireRate = 0f;
            Destroy(Instantiate(shoot2, puntodelshoot.position, puntodelshoot.rotation),3f);
            Destroy(n, 2f);
        }
    }
}

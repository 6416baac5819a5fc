/*
 * Slower version of the same two-button cannon. It fires at most once every 1.5 seconds, with the
 * same spawn point, 3 second projectile lifetime and 2 second sound lifetime.
 */
using UnityEngine;

public class Rasho_Canon : MonoBehaviour
{
    public Transform puntodelshoot;
    public GameObject shoot;
    public GameObject shoot2;
    public GameObject shoot_Sound;
    public GameObject shoot_Sound2;
    private float fireRate;

    // Update is called once per frame
    void Update()
    {
        this.Balasoscontrol();
    }
    void Balasoscontrol()
    {
        
        fireRate += Time.deltaTime;

        // The 1.5 second threshold is shared by both buttons through one timer.
        if (Input.GetMouseButton(0) && fireRate > 1.5f)
        {
            GameObject m;
            m = Instantiate(shoot_Sound);
            fireRate = 0f;
            Destroy(Instantiate(shoot, puntodelshoot.position, puntodelshoot.rotation),3f);
            Destroy(m, 2f); /* Detruir El Sonido */
        }
        if (Input.GetMouseButton(1) && fireRate > 1.5f)
        {
            GameObject n;
            n = Instantiate(shoot_Sound2);
            fireRate = 0f;
            Destroy(Instantiate(shoot2, puntodelshoot.position, puntodelshoot.rotation),3f);
            Destroy(n, 2f);
        }
    }
}

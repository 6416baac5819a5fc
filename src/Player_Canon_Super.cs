/*
 * Faster version of the same two-button cannon. It uses the same timer, spawn point and lifetimes,
 * but has a 0.4 second cooldown. At a steady rate that allows about two shots per 0.9 seconds,
 * compared with one for the base cannon.
 */
using UnityEngine;

public class Player_Canon_Super : MonoBehaviour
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

        // The timer must exceed 0.4 seconds. Firing resets it to 0 for both buttons.
        if (Input.GetMouseButton(0) && fireRate > 0.4f)
        {
            GameObject m;
            m = Instantiate(shoot_Sound);
            fireRate = 0f;
            Destroy(Instantiate(shoot, puntodelshoot.position, puntodelshoot.rotation),3f);
            Destroy(m, 2f); /* Detruir El Sonido */
        }
        if (Input.GetMouseButton(1) && fireRate > 0.4f)
        {
            GameObject n;
            n = Instantiate(shoot_Sound2);
            fireRate = 0f;
            Destroy(Instantiate(shoot2, puntodelshoot.position, puntodelshoot.rotation),3f);
            Destroy(n, 2f);
        }
    }
}

/*
 * Player controller. Each frame it moves the hero within a fixed box, handles a shared-cooldown
 * attack on either mouse button, plays hurt and death effects, and ends the game when health runs
 * out. Health drops by 1 on each contact with an Enemy, Cohete or Explocive tag, and each drop
 * updates the HealthBar. Pickups reach ChangeCannon through SendMessage to swap which child cannon
 * in Shoots is active. SoundsHeroe is indexed by fixed slots: 0–1 attack, 4–5 death, 6–10 hurt, so
 * the array needs at least 11 entries.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour
{
    public float vel;
    public GameObject[] Shoots;
    private float fireRate;
    public Text lifeText;
    public Text scoreText;
    public bool HeridoGrave = false;
    public bool HeridoMuerte = false;
    public GameObject[] SoundsHeroe;
    public Animator animator;
   
    public int maxHealth = 10;
    public int currentHealth;

    public HealthBar healthBar;

    /// <summary>
    /// Static, so the value is shared by every Player and outlives this object being destroyed.
    /// </summary>
    public static bool gameOver = false;
    public GameObject GO;
    // Start is called before the first frame update
    void Start()
    {
        currentHealth = maxHealth;
        healthBar.SetMaxHealth(maxHealth);
    }

    // Update is called once per frame
    void Update()
    {
       this.Movement();
       this.Balasoscontrol();
        // This trigger is set again on every frame while health is 3 or less.
        if(currentHealth <= 3)
        {
            animator.SetTrigger("NearDead");
        }
       // HeridoMuerte makes this block run only once. Without it, the game-over calls, the death
       // sound and the DEAD scheduling would repeat every frame during the 2 second wait before
       // destruction.
       if (currentHealth <= 0 && HeridoMuerte == false)
        {
            gameOver = true;
            GO.SetActive(true);
            FindObjectOfType<GameManager>().EndGame();
            HeridoMuerte = true;
            NearDead(); //SONIDO DE MUERTE 
            Invoke("DEAD", 2f);
        }
    }
    /// <summary>
    /// Turns off every cannon, then turns on the one at theCannon. A pickup sending 2 leaves only
    /// Shoots[2] active. The index must be less than Shoots.Length.
    /// </summary>
    public void ChangeCannon(int theCannon)
    {
        for(int i = 0; i < Shoots.Length;i++)
        {
            Shoots[i].SetActive(false);
        }
        Shoots[theCannon].SetActive(true);
    }
    void DEAD()
    {
        
        Destroy(gameObject);
    }
    void Balasoscontrol()
    {
        
        // The timer builds up while no button is pressed, so the first press after a pause fires
        // at once. Firing resets it, giving one attack per 0.9 seconds.
        fireRate += Time.deltaTime;

        if (Input.GetMouseButton(0) && fireRate > 0.9f)
        {
            AttackEspada();
            animator.SetTrigger("Attack");
            fireRate = 0f;
        }
        // Both buttons share one timer; if both are held in the same frame, the left button resets
        // it and the right one waits.
        if (Input.GetMouseButton(1) && fireRate > 0.9f)
        {
            AttackEspada();
            animator.SetTrigger("Attack");
            fireRate = 0f;
        }
    }
    void Movement()
    {
        transform.Translate(Vector2.right * vel * Time.deltaTime * Input.GetAxis("Horizontal"));
        transform.Translate(Vector2.up * vel * Time.deltaTime * Input.GetAxis("Vertical"));
        // Clamps after moving, keeping the player within y -4.335 to -1.25 and x -7.79 to 7.783.
        if (transform.position.y > -1.25f)
        {
            transform.position = new Vector2(transform.position.x, -1.25f);
        }
        if (transform.position.y < -4.335f)
        {
            transform.position = new Vector2(transform.position.x, -4.335f);
        }

        if (transform.position.x > 7.783f)
        {
            transform.position = new Vector2(7.783f, transform.position.y);
        }
        if (transform.position.x < -7.79f)
        {
            transform.position = new Vector2(-7.79f, transform.position.y);
        }
    }
    void TakeDamage(int damage)
    {
        currentHealth -= damage;
        healthBar.SetHealth(currentHealth);
    }
    /// <summary>
    /// Each of the three tags takes off exactly 1 health and plays a random hurt sound. Health is
    /// not clamped, so it can go below 0 before the death check in Update runs.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Enemy")/*Tag Es La Identificacion En Un Script*/
        {
            currentHealth--;
            healthBar.SetHealth(currentHealth);
            Herido();
            
        }
         if (collision.tag == "Cohete")
            {
                currentHealth--;
                healthBar.SetHealth(currentHealth);
                Herido();
            }
          if(collision.tag == "Explocive")
            {
            currentHealth--;
            healthBar.SetHealth(currentHealth);
            Herido();
        }
    }
    void Herido()
    {
        // The integer form of Random.Range excludes its upper bound, so this gives 0–4, mapping to
        // sound slots 6–10.
        int RandomValue = Random.Range(0, 5);

        switch (RandomValue)
        {
            case 0:
                Destroy(Instantiate(SoundsHeroe[6]), 1f);
                break;
            case 1:
                Destroy(Instantiate(SoundsHeroe[7]), 1f);
                break;
            case 2:
                Destroy(Instantiate(SoundsHeroe[8]), 1f);
                break;
            case 3:
                Destroy(Instantiate(SoundsHeroe[9]), 1f);
                break;
            case 4:
                Destroy(Instantiate(SoundsHeroe[10]), 1f);
                break;
        }

    }
    void NearDead()
    {
        // Gives 0 or 1, which picks death sound slot 4 or 5. The sound lasts 3 seconds, longer
        // than the 2 second delay before DEAD.
        int RandomValue = Random.Range(0, 2);

        switch (RandomValue)
        {
            case 0:
                Destroy(Instantiate(SoundsHeroe[4]), 3f);
                break;
            case 1:
                Destroy(Instantiate(SoundsHeroe[5]), 3f);
                break;
        }
    }    
    void AttackEspada()
    {
        // Gives 0 or 1, which picks attack sound slot 0 or 1.
        int RandomValue = Random.Range(0, 2);

        switch (RandomValue)
        {
            case 0:
                Destroy(Instantiate(SoundsHeroe[0]), 1f);
                break;
            case 1:
                Destroy(Instantiate(SoundsHeroe[1]), 1f);
                break;
        }
    }
    
}

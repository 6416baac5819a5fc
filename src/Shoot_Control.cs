using UnityEngine;

/// <summary>
/// Player shot flying right that is removed past x 10.1 or on touching an Enemy.
/// </summary>
public class Shoot_Control : MonoBehaviour
{
    public float vel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Translate moves in local space, so the spawn rotation from puntodelshoot turns the
        // direction of flight.
        transform.Translate(Vector2.right * vel * Time.deltaTime);
        if (transform.position.x > 10.1f)
        {
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Enemy")
        {
            Destroy(gameObject);
        }
    }
}

using UnityEngine;

/// <summary>
/// Player shot that flies up in local space and is removed above y 6 or on touching an Enemy.
/// </summary>
public class Shoot_ControlTwo : MonoBehaviour
{
    public float vel;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector2.up * vel * Time.deltaTime);
        if (transform.position.y > 6f)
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

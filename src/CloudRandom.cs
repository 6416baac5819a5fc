/*
 * Moves a cloud right at a random 10 to 15 units per second. Once it passes x 12.19, it wraps to x
 * -10.85 at a new random height and keeps the same speed.
 */
using UnityEngine;

public class CloudRandom : MonoBehaviour
{
    private float vel;
    void Start()
    {
        transform.position = new Vector2(-10f, Random.Range(-3.58f, -0.39f));
        vel = Random.Range(10f, 15f);
    }

    void Update()
    {
        CloudMovement();
    }

    void CloudMovement()
    {
        transform.Translate((Vector2.right) * vel * Time.deltaTime);
        if (transform.position.x > 12.19f)
        {
            transform.position = new Vector2(-10.85f, Random.Range(-3.58f, -0.39f));
        }
    }
}

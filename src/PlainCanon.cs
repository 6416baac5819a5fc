using UnityEngine;

public class PlainCanon : MonoBehaviour
{
    public GameObject Bomb;
    // Start is called before the first frame update
    void Start()
    {
        // Drops a bomb every half second, starting half a second after spawn.
        InvokeRepeating("BombAttack", 0.5f, 0.5f);
    }
    // Update is called once per frame
    void Update()
    {

    }
    void BombAttack()
    {
        Instantiate(Bomb, transform.position, Quaternion.identity);
    }
}

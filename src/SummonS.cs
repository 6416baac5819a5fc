using UnityEngine;

public class SummonS : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The summon always appears at this fixed spot.
        transform.position = new Vector3(-0.01f, 4.01f, 0);
    }
}

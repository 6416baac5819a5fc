using UnityEngine;

public class MapScrooll : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        currentY = transform.position.y;
        currentX = transform.position.x;
        currentZ = transform.position.z;
    }
    
    // Update is called once per frame
    void Update()
    {
        currentX -= moveSpeed * Time.deltaTime;
        // With mapSize 24, once x passes -24 it jumps back by 24, so the background has to repeat
        // every 24 units for the loop to look seamless.
        if(currentX < -mapSize)
        {
            currentX += mapSize;
        }
        // Y and Z stay at their starting values, so only horizontal motion is applied.
        transform.position = new Vector3(currentX, currentY, currentZ);
    }
    private float currentX;
    private float currentY;
    private float currentZ;

    public float moveSpeed = 2f;
    public float mapSize = 24f;
}

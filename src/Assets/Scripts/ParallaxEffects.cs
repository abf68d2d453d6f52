/*
 * Scrolls a background left at speed units per second, looping it by jumping 38 units right past x
 * = -19.
 */
using UnityEngine;

public class ParallaxEffects : MonoBehaviour
{
    public float speed;


    // Update is called once per frame
    void Update()
    {
        Vector2 position = transform.position;
        position.x = position.x - speed * Time.deltaTime;

        if(position.x < -19)
        {
            position.x = position.x + 38;
        }

        transform.position = position;
    }
}

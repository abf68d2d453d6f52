/*
 * Scrolls this obstacle left at xChange units per second, scores one point through the shared
 * Score after it passes x = -8, and wraps it to x = 10 at a random height past x = -11.
 */
using UnityEngine;

public class Mecha : MonoBehaviour
{
    public float xChange;
    float speed;
    bool addedPoint;
    Vector2 startingPosition;
    public Score scoreScript;


    // Start is called before the first frame update
    void Start()
    {
        startingPosition = transform.position;
        speed = Random.Range(2f, 3f);
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 position = transform.position;
        
        position.x = position.x - xChange * Time.deltaTime;
        
        if (position.x < -11)
        {
            position.x = 10f;
            position.y = Random.Range(-4f, 4.5f);
            speed = Random.Range(4f, 7f);
            addedPoint = false;
        }

        // addedPoint limits this to one point per pass; the wrap above clears it for the next lap.
        if(position.x < -8 && addedPoint == false)
        {
            Debug.Log("Score added");
            scoreScript.IncreaseScore();
            addedPoint = true;
        }

        transform.position = position;

    }

    public void ResetPosition()
    {
        transform.position = startingPosition;
    }
}

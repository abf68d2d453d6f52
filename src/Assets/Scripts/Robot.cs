/*
 * Drives the player: Space or a click pushes it up by yForce with a bounce sound. Entering any
 * trigger resets the score, its position and all four obstacles. Leaving the vertical band from
 * -3.8 to 5 does the same reset, then loads the Menu scene.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class Robot : MonoBehaviour
{
    public Rigidbody2D rigidbody2D;
    public float yForce;

    public AudioSource bouncingSound;
    public AudioSource collisionSound;

    public Score scoreScript;
    Vector2 startingPosition;

    public Mecha mecha1;
    public Mecha mecha2;
    public Mecha mecha3;
    public Mecha mecha4;


    // Start is called before the first frame update
    void Start()
    {
        startingPosition = transform.position;
        rigidbody2D.AddForce(new Vector2(0, yForce));
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Mouse0))
        {
            rigidbody2D.AddForce(new Vector2(0, yForce));
            bouncingSound.Play();
        }

        if(transform.position.y >= 5f || transform.position.y <= -3.8f)
        {
            transform.position = startingPosition;
            scoreScript.ResetScore();
            
            mecha1.ResetPosition();
            mecha2.ResetPosition();
            mecha3.ResetPosition();
            mecha4.ResetPosition();

            SceneManager.LoadScene("Menu");
        }
    }

    /// <summary>
    /// Runs for any trigger collider entered, so every trigger counts as a crash; unlike leaving
    /// the band, the scene keeps running.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collided)
    {
        scoreScript.ResetScore();
        transform.position = startingPosition;

        mecha1.ResetPosition();
        mecha2.ResetPosition();
        mecha3.ResetPosition();
        mecha4.ResetPosition();

        collisionSound.Play();
    }
}

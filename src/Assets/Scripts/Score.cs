/*
 * Holds the run's point count and mirrors it into scoreText whenever it is raised or cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Text scoreText;
    int score;

    public void IncreaseScore()
    {
        score++;
        scoreText.text = "Score : " + score;
    }

    public void ResetScore()
    {
        score = 0;
        scoreText.text = "Score: " + score;
    }
}

// Does Unity's part: builds the scenes and plays a frame per typed key.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Frame reads this each frame: only "Level One" gets the gravity step, the collision check and
    /// the position readout; any other scene prints just its name.
    /// </summary>
    static string sceneName;
    /// <summary>
    /// The order matters: Frame treats index 0 as the menu, and the tests read index 4 as the
    /// ParallaxEffects.
    /// </summary>
    public static MonoBehaviour[] behaviours;
    public static Robot robot;

    static void Main()
    {
        LoadScene("Menu");
        int key;
        // Console.Read gives -1 at the end of input, which ends the loop. Every other character, a
        // newline included, plays one frame.
        while ((key = Console.Read()) != -1)
        {
            Frame((char)key);
        }
    }

    public static void LoadScene(string name)
    {
        sceneName = name;
        // This clears the pending request, so Frame does not load the same scene again on the next
        // key.
        SceneManager.sceneToLoad = null;
        if (name == "Menu")
        {
            behaviours = new MonoBehaviour[] { new Menu() };
        }
        else
        {
            // The robot and all four mechas share this one Score, so any of them changes the same
            // text.
            Score score = new Score { scoreText = new Text { text = "Score: 0" } };
            Mecha NewMecha(float x, float y) => new Mecha { xChange = 3, scoreScript = score, transform = { position = new Vector2(x, y) } };
            robot = new Robot
            {
                rigidbody2D = new Rigidbody2D(),
                yForce = 200,
                bouncingSound = new AudioSource { name = "bouncing" },
                collisionSound = new AudioSource { name = "collision" },
                scoreScript = score,
                transform = { position = new Vector2(-6, 0) },
                mecha1 = NewMecha(0, 3),
                mecha2 = NewMecha(5, -2),
                mecha3 = NewMecha(10, 1),
                mecha4 = NewMecha(15, -3)
            };
            behaviours = new MonoBehaviour[] { robot.mecha1, robot.mecha2, robot.mecha3, robot.mecha4, new ParallaxEffects { speed = 1 }, score, robot };
        }
        // Start is sent in array order, so the robot starts last. A behaviour without a Start
        // method is skipped.
        Array.ForEach(behaviours, behaviour => behaviour.SendMessage("Start"));
    }

    public static void Frame(char key)
    {
        // Each key is a fixed 0.1 second step.
        Time.deltaTime = 0.1f;
        // GetKeyDown is true only during the frame of this key. Any key other than space or 'm'
        // clears it.
        Input.keyDown = key == ' ' ? KeyCode.Space : key == 'm' ? KeyCode.Mouse0 : KeyCode.None;
        // In the level, index 0 is a Mecha, so the cast gives null and 'p' does nothing.
        if (key == 'p')
        {
            (behaviours[0] as Menu)?.LoadLevel();
        }
        Array.ForEach(behaviours, behaviour => behaviour.SendMessage("Update"));
        string line = sceneName;
        if (sceneName == "Level One")
        {
            // From rest, one frame sets the velocity to -0.981 and moves y down by 0.0981.
            robot.rigidbody2D.velocity.y -= 9.81f * Time.deltaTime;
            robot.transform.position.y += robot.rigidbody2D.velocity.y * Time.deltaTime;
            Vector2 at = robot.transform.position;
            // A mecha less than 1 away on both axes counts as a hit. The robot then gets
            // OnTriggerEnter2D with a fresh, empty collider.
            if (behaviours.OfType<Mecha>().Any(mecha => Math.Abs(mecha.transform.position.x - at.x) < 1 && Math.Abs(mecha.transform.position.y - at.y) < 1))
            {
                robot.SendMessage("OnTriggerEnter2D", new Collider2D());
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                at = behaviour.transform.position;
                // Score adds its text; every other behaviour adds its type name and position to
                // one decimal, for example "Robot (-6.0, 0.0)".
                line += behaviour is Score score ? " | " + score.scoreText.text : $" | {behaviour.GetType().Name} ({at.x:0.0}, {at.y:0.0})";
            }
        }
        Console.WriteLine(line);
        // A scene requested during Update is loaded only after the line is printed, so that line
        // still shows the old scene.
        if (SceneManager.sceneToLoad != null)
        {
            LoadScene(SceneManager.sceneToLoad);
        }
    }
}

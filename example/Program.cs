// The start: the engine's part for one short game on the stand-in. It builds the menu and level 1 in code
// (scenes are not written; sounds are blank placeholders), attaches the real scripts and sends their
// messages frame by frame, with the ball's contacts as the physics engine would send them. Points, balls
// and what ends the game come from the scripts.

using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Objects that have already had Awake and Start. HashSet.Add returns true only the first time
    /// it sees an object, so Frame uses Add itself as the filter for new objects.
    /// </summary>
    private static readonly HashSet<GameObject> started = new HashSet<GameObject>();

    public static void Main()
    {
        // Both values are set before any script runs. Each frame lasts 0.02 s, so Time.deltaTime
        // is 0.02 times Time.timeScale.
        Screen.width = 800;
        Time.unscaledDeltaTime = 0.02f;
        GameObject play = new GameObject("Play");
        play.AddComponent<AudioSource>();
        play.AddComponent<Play>().buttonSound = new AudioClip();
        new GameObject("MenuMusic").AddComponent<MenuMusic>();
        // This first frame gives Play and MenuMusic their Awake and Start, then one Update, before
        // the click arrives.
        Frame();
        System.Console.WriteLine("Menu: Play is clicked.");
        // The click is sent straight to the button, as the engine would send it. LoadLevel clears
        // every object that is neither kept nor a prefab, so level 1 is built only if the click
        // actually loaded it.
        play.SendMessage("OnMouseDown");
        if (Application.loadedLevel == 1)
        {
            PlayLevelOne();
        }
    }

    /// <summary>
    /// Gives the new objects Awake and Start, then sends Update to every active object.
    /// </summary>
    private static void Frame()
    {
        // ToArray is needed here: the filter changes the set, so enumerating it lazily a second
        // time for Start would return nothing. Inactive objects and prefabs are not found, so an
        // object first gets Awake in the frame after it becomes active.
        GameObject[] fresh = Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(started.Add).ToArray();
        // Every new object gets Awake before any of them gets Start, because the outer loop runs
        // over the messages.
        foreach (string message in new[] { "Awake", "Start" })
        {
            Send(fresh, message);
        }

        // The search runs again after Awake and Start, so objects those messages created get an
        // Update in the same frame, and objects they destroyed do not.
        Send(Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>(), "Update");
    }

    private static void Send(IEnumerable<GameObject> objects, string message)
    {
        // The implicit bool drops objects that an earlier message in the same pass destroyed.
        foreach (GameObject gameObject in objects.Where(o => o))
        {
            gameObject.SendMessage(message);
        }
    }

    /// <summary>
    /// An inactive object gets no messages and is missed by searches by name or tag. The game loop
    /// keeps its own reference and checks activeSelf on it.
    /// </summary>
    private static GameObject Inactive(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// The prefab flag keeps the popup out of every search, so it gets no messages. Copies made
    /// with Instantiate are ordinary scene objects.
    /// </summary>
    private static Transform Popup<T>() where T : MonoBehaviour, new()
    {
        GameObject popup = new GameObject("Popup") { prefab = true };
        popup.AddComponent<GUIText>();
        popup.AddComponent<T>();
        return popup.transform;
    }

    /// <summary>
    /// Each target starts kinematic, and Standing reads isKinematic. A target counts as fallen once
    /// a script clears that flag.
    /// </summary>
    private static T Target<T>(string name, string tag, float x) where T : MonoBehaviour, new()
    {
        GameObject target = new GameObject(name) { tag = tag };
        target.transform.position = new Vector3(x, 0.7f, 0f);
        target.AddComponent<AudioSource>();
        target.AddComponent<Rigidbody>().isKinematic = true;
        return target.AddComponent<T>();
    }

    private static bool Standing(GameObject target)
    {
        return ((Rigidbody)target.GetComponent(typeof(Rigidbody))).isKinematic;
    }

    private static TextMesh Board<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject text = new GameObject(name);
        text.AddComponent<T>();
        return text.AddComponent<TextMesh>();
    }

    private static void PlayLevelOne()
    {
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        new GameObject("Left flipper").AddComponent<HingeJoint>().gameObject.AddComponent<FlipperLeft>();
        new GameObject("Right flipper").AddComponent<HingeJoint>().gameObject.AddComponent<FlipperRight>();
        new GameObject("GameMusic").AddComponent<GameMusic>();
        GameFlow flow = new GameObject("GameFlow").AddComponent<GameFlow>();
        flow.gameOver = Inactive("Game over");
        // The order of this array is the order of the printed scoreboard line.
        TextMesh[] board = { Board<DisplayBalls>("Balls"), Board<DisplayScore>("Score"), Board<DisplayHighScore>("High score"), Board<DisplayLevel>("Level") };

        // The blocks below sit at x = 0.2·i + 0.2, so 0.4, 0.6 and 0.8. The power-up sits at 0.2.
        HitExtraBall powerUp = Target<HitExtraBall>("Extra ball", "PowerUp", 0.2f);
        powerUp.contactSound = new AudioClip();
        powerUp.ptsPrefab = Popup<HoverTextPowerUp>();
        // The power-up comes first in this list. The ball always hits the first standing target,
        // so it hits the power-up before any block.
        List<GameObject> targets = new List<GameObject> { powerUp.gameObject };
        // One points popup is shared by all three blocks.
        Transform points = Popup<HoverText>();
        for (int i = 1; i <= 3; i++)
        {
            Hit block = Target<Hit>("Block " + i, "Score", 0.2f * i + 0.2f);
            block.gameObject.AddComponent<Renderer>();
            block.ptsPrefab = points;
            (block.contactSound1, block.contactSound2, block.contactSound3) = (new AudioClip(), new AudioClip(), new AudioClip());
            (block.condition1, block.condition2, block.condition3) = (new GameObject("Marker 1"), new GameObject("Marker 2"), new GameObject("Marker 3"));
            targets.Add(block.gameObject);
        }

        ObjectDestroyer drain = new GameObject("Drain").AddComponent<ObjectDestroyer>();
        drain.gameObject.AddComponent<AudioSource>();
        drain.removeBallSound = new AudioClip();
        drain.ball = new GameObject("Ball") { tag = "Ball", prefab = true };
        drain.ballSpawn = new GameObject("Ball spawn").transform;
        drain.levelCleared = Inactive("Level cleared");
        drain.gameCompleted = Inactive("Game completed");
        // This is the live ball, which the physics step finds by its tag. The drain's ball is a
        // prefab and is never found.
        new GameObject("Ball") { tag = "Ball" };

        bool ballDrained = false;
        // Holds the last printed scoreboard, so a line is printed only when some value changes.
        string shown = null;
        for (int frame = 0; ; frame++)
        {
            // The pointer holds the left flipper for the first frames.
            Input.mousePosition = new Vector3(200f, 100f, 0f);
            if (frame < 3)
            {
                Input.heldMouseButtons.Add(0);
            }
            else
            {
                // From frame 3 on, no button is held, so the flipper is released.
                Input.heldMouseButtons.Clear();
            }

            Frame();
            string text = string.Join("  ", board.Select(t => t.name + " " + t.text));
            if (text != shown)
            {
                System.Console.WriteLine(text);
                shown = text;
            }

            // The loop ends only when one of these end objects is active. They are checked in this
            // order, and the first active one is named in the output.
            GameObject end = new[] { flow.gameOver, drain.levelCleared, drain.gameCompleted }.FirstOrDefault(o => o.activeSelf);
            if (end != null)
            {
                System.Console.WriteLine(end.name + ".");
                return;
            }

            // The physics step: a fallen target drops into the drain; else the ball hits the next standing
            // target, and it drains once, after the power-up.
            GameObject ball = GameObject.FindGameObjectsWithTag("Ball").FirstOrDefault();
            // The t && check skips targets already destroyed. A fallen target is sent to the drain
            // before the ball hits anything else.
            GameObject fallen = targets.FirstOrDefault(t => t && !Standing(t));
            GameObject standing = targets.FirstOrDefault(t => t && Standing(t));
            if (fallen)
            {
                drain.gameObject.SendMessage("OnCollisionEnter", new Collision(fallen));
            }
            else if (!powerUp && !ballDrained)
            {
                System.Console.WriteLine("The ball drains.");
                drain.gameObject.SendMessage("OnCollisionEnter", new Collision(ball));
                ballDrained = true;
            }
            else if (ball && standing)
            {
                standing.SendMessage("OnCollisionEnter", new Collision(ball));
            }
        }
    }
}

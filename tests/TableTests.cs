/*
 * Drives each table script by hand. A test builds objects with the SceneTest helpers, assigns the
 * script's fields and sets Input, Time, Screen or Score first. It then sends the engine's
 * lifecycle messages (Awake, Start, Update, OnCollisionEnter) through SendMessage, in the order
 * the engine would. Results are read back from the Score statics, each AudioSource's played list,
 * rigidbody and layer state, and popup copies that TakePopup finds by name and removes. Scripts
 * that choose at random (Hit's starting condition, Spawner, BoxSpawn) are run through Start many
 * times and checked over the whole run, not on one value.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TableTests : SceneTest
{
    /// <summary>
    /// Expected renderer colour for each block condition, indexed by condition minus one. Shown
    /// compares against it, so condition 2 must show (0.25, 0.75, 0.25).
    /// </summary>
    private static readonly Color[] blockColors = { new Color(0.25f, 0.95f, 0.25f), new Color(0.25f, 0.75f, 0.25f), new Color(0.25f, 0.55f, 0.25f) };

    private static HingeJoint Flipper<T>(string name) where T : MonoBehaviour, new()
    {
        // The HingeJoint is added first so it is already on the object when the flipper script is
        // added and Awake, then Start, are sent.
        HingeJoint hinge = Make<HingeJoint>(name);
        hinge.gameObject.AddComponent<T>();
        hinge.gameObject.SendMessage("Awake");
        hinge.gameObject.SendMessage("Start");
        return hinge;
    }

    private static HingeJoint[] Flippers()
    {
        // With a width of 800 the tests' pointer x values fall on known sides: 100 in the left
        // half, 700 in the right, and 400 exactly on the middle. The array order, left then right,
        // is the order of the pair Flip returns.
        Screen.width = 800;
        return new[] { Flipper<FlipperLeft>("Left flipper"), Flipper<FlipperRight>("Right flipper") };
    }

    /// <summary>
    /// Moves the pointer, updates both flippers and gives their spring targets, left and right.
    /// </summary>
    private static (float, float) Flip(float pointerX, HingeJoint[] hinges)
    {
        // Only x varies between calls; y stays at 50.
        Input.mousePosition = new Vector3(pointerX, 50f, 0f);
        foreach (HingeJoint hinge in hinges)
        {
            hinge.gameObject.SendMessage("Update");
        }

        return (hinges[0].spring.targetPosition, hinges[1].spring.targetPosition);
    }

    [Fact]
    public void TheFlipperOnThePointersHalfRisesWhileTheButtonIsHeld()
    {
        HingeJoint[] hinges = Flippers();
        // Start turns on the spring of both flippers before any input.
        Assert.All(hinges, h => Assert.True(h.useSpring));

        // With mouse button 0 held, the flipper on the pointer's half targets 45 and the other 0,
        // and they swap as the pointer moves from 100 to 700. Spring 10, damper 1 and limits 0 to
        // 45 are the same on both.
        Input.heldMouseButtons.Add(0);
        Assert.Equal((45f, 0f), Flip(100f, hinges));
        Assert.Equal((0f, 45f), Flip(700f, hinges));
        Assert.All(hinges, h => Assert.Equal((10f, 1f, true, 0f, 45f), (h.spring.spring, h.spring.damper, h.useLimits, h.limits.min, h.limits.max)));

        // Releasing the button drops both targets to 0, even though the pointer is still on the
        // right half.
        Input.heldMouseButtons.Clear();
        Assert.Equal((0f, 0f), Flip(700f, hinges));
    }

    [Fact]
    public void FireButtonsWorkFromEitherHalfAndTheMiddleKeepsTheSprings()
    {
        HingeJoint[] hinges = Flippers();

        // Fire1 raises the left flipper although the pointer is on the right half, and Fire2
        // raises the right flipper from the left half.
        Input.heldButtons.Add("Fire1");
        Assert.Equal((45f, 0f), Flip(700f, hinges));

        Input.heldButtons.Clear();
        Input.heldButtons.Add("Fire2");
        Assert.Equal((0f, 45f), Flip(100f, hinges));

        // With nothing held and the pointer exactly at half the width, the targets must stay as
        // the last call left them, (0, 45). A release on the right half instead zeroes both.
        Input.heldButtons.Clear();
        Assert.Equal((0f, 45f), Flip(400f, hinges));
    }

    [Fact]
    public void TheBallSoundsOnlyAgainstBordersAndFlippers()
    {
        BallBounce ball = Make<BallBounce>("Ball");
        AudioSource audio = ball.gameObject.AddComponent<AudioSource>();
        ball.bounceSound = new AudioClip();
        ball.flipperBounceSound = new AudioClip();

        // One collision of each tag: Borders should play bounceSound, Flippers flipperBounceSound
        // and Score nothing, so the played list holds exactly two clips in that order.
        foreach (string tag in new[] { "Borders", "Flippers", "Score" })
        {
            ball.gameObject.SendMessage("OnCollisionEnter", HitBy(tag));
        }

        Assert.Equal(new[] { ball.bounceSound, ball.flipperBounceSound }, audio.played);
    }

    private static Transform Popup()
    {
        // Marked as a prefab because the tests expect GameObject.Find and FindGameObjectsWithTag
        // to skip prefabs. A block's popup prefab exists, yet Find("Popup") must return null until
        // a script makes a copy.
        GameObject popup = new GameObject("Popup") { prefab = true };
        popup.AddComponent<GUIText>();
        return popup.transform;
    }

    private static T Block<T>() where T : MonoBehaviour, new()
    {
        // Every block gets its own camera tagged MainCamera. The Score tag is what the drain
        // counts as a block still in play, and a kinematic rigidbody is the state a block keeps
        // until it falls.
        Make<Camera>("Camera").gameObject.tag = "MainCamera";
        T block = Make<T>("Block");
        block.gameObject.tag = "Score";
        block.gameObject.AddComponent<AudioSource>();
        block.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        return block;
    }

    private static Hit HitBlock()
    {
        Hit hit = Block<Hit>();
        // The Renderer lets Shown check the block's colour. Start is sent only after every field
        // is assigned, because it sets the first condition.
        hit.gameObject.AddComponent<Renderer>();
        hit.ptsPrefab = Popup();
        hit.contactSound1 = new AudioClip();
        hit.contactSound2 = new AudioClip();
        hit.contactSound3 = new AudioClip();
        hit.condition1 = new GameObject("Condition 1");
        hit.condition2 = new GameObject("Condition 2");
        hit.condition3 = new GameObject("Condition 3");
        hit.gameObject.SendMessage("Start");
        return hit;
    }

    private static GUIText TakePopup()
    {
        // The copy is destroyed once found, so the next Find("Popup") reaches the next popup
        // instead of this one. Its GUIText is still returned for the test to read.
        GameObject popup = GameObject.Find("Popup");
        Object.Destroy(popup);
        return (GUIText)popup.GetComponent(typeof(GUIText));
    }

    private static int Shown(Hit hit)
    {
        // An Update is sent, then exactly one condition object must be active. For example, only
        // condition2 active gives IndexOf 1, so 2 is returned and the colour must be
        // blockColors[1].
        hit.gameObject.SendMessage("Update");
        bool[] shown = { hit.condition1.activeSelf, hit.condition2.activeSelf, hit.condition3.activeSelf };
        Assert.Single(shown, true);
        int condition = System.Array.IndexOf(shown, true) + 1;
        Assert.Equal(blockColors[condition - 1], hit.renderer.material.color);
        return condition;
    }

    [Fact]
    public void ABlockStartsAtOneToThreeShowsItScoresEachHitAndFallsAfterTheThird()
    {
        Hit hit = HitBlock();
        AudioClip[] sounds = { hit.contactSound1, hit.contactSound2, hit.contactSound3 };
        bool[] started = new bool[3];
        // Start is sent at least 60 times, then until a Start leaves condition 1 showing, so every
        // start value can appear and the hits below begin at 1. The loop condition calls Shown,
        // and with it one more Update, only once start reaches 60.
        for (int start = 0; start < 60 || Shown(hit) != 1; start++)
        {
            hit.gameObject.SendMessage("Start");
            started[Shown(hit) - 1] = true;
        }

        Assert.Equal(new[] { true, true, true }, started);
        // Each hit moves the block on one condition and scores 10 times that condition, so after
        // hit n the total is 5n(n+1): 10, 30, 60. The second hit comes from an ExtraBall. The
        // block's position sets the popup's place: (-1, 2) gives (0.05, 0.9) and (2, -1) gives
        // (0.95, 0.05).
        for (int condition = 1; condition <= 3; condition++)
        {
            Assert.Equal(condition, Shown(hit));
            Assert.True(hit.rigidbody.isKinematic);
            hit.transform.position = condition == 2 ? new Vector3(-1f, 2f, 0f) : new Vector3(2f, -1f, 0f);

            hit.gameObject.SendMessage("OnCollisionEnter", HitBy(condition == 2 ? "ExtraBall" : "Ball"));

            Assert.Equal(sounds[condition - 1], hit.audio.played.Last());
            Assert.Equal(5 * condition * (condition + 1), Score.currentScore);
            GUIText popup = TakePopup();
            Assert.Equal((10 * condition).ToString(), popup.text);
            Assert.Equal(condition == 2 ? (0.05f, 0.9f) : (0.95f, 0.05f), (popup.transform.position.x, popup.transform.position.y));
        }

        // After the third hit the block falls: it is no longer kinematic, it moves to layer 11 and
        // it is pushed with force (0, 0, -100). AssertFallen checks the same end state for
        // power-ups.
        Assert.False(hit.rigidbody.isKinematic);
        Assert.Equal(11, hit.gameObject.layer);
        Assert.Equal((0f, 0f, -100f), (hit.rigidbody.force.x, hit.rigidbody.force.y, hit.rigidbody.force.z));
    }

    [Fact]
    public void BlocksAndPowerUpsIgnoreWhatIsNotABall()
    {
        Hit hit = HitBlock();
        HitExtraBall extraBall = Block<HitExtraBall>();
        HitMultiBall multiBall = Block<HitMultiBall>();
        HitScoreMultiplier2x multiplier = Block<HitScoreMultiplier2x>();
        HitIndestructible indestructible = Block<HitIndestructible>();

        foreach (MonoBehaviour block in new MonoBehaviour[] { hit, extraBall, multiBall, multiplier, indestructible })
        {
            // A collision tagged Borders must leave every block untouched: no sound, still
            // kinematic, and no popup copy. Score keeps SceneTest's starting values: 0 points, 3
            // balls, 0 extra balls, multiplier 1.
            block.gameObject.SendMessage("OnCollisionEnter", HitBy("Borders"));
            Assert.Empty(block.audio.played);
            Assert.True(block.rigidbody.isKinematic);
        }

        Assert.Equal((0, 3, 0, 1), (Score.currentScore, Score.balls, Score.extraBalls, Score.scoreMultiplier));
        Assert.Null(GameObject.Find("Popup"));
    }

    private static void AssertFallen(MonoBehaviour powerUp, AudioClip sound, string text)
    {
        // A power-up hit by a ball plays its one sound once, spawns a popup with its text, and
        // falls as a block does on its third hit.
        Assert.Equal(new[] { sound }, powerUp.audio.played);
        Assert.Equal(text, TakePopup().text);
        Assert.Equal(11, powerUp.gameObject.layer);
        Assert.False(powerUp.rigidbody.isKinematic);
        Assert.Equal(-100f, powerUp.rigidbody.force.z);
    }

    [Fact]
    public void TheExtraBallPowerUpGivesABall()
    {
        HitExtraBall powerUp = Block<HitExtraBall>();
        powerUp.ptsPrefab = Popup();
        powerUp.contactSound = new AudioClip();

        powerUp.gameObject.SendMessage("OnCollisionEnter", HitBy("Ball"));

        AssertFallen(powerUp, powerUp.contactSound, "EXTRA BALL!");
        // SceneTest starts with 3 balls, so one pickup gives 4.
        Assert.Equal(4, Score.balls);
    }

    [Fact]
    public void TheMultiBallPowerUpPutsAnExtraBallOnTheTable()
    {
        HitMultiBall powerUp = Block<HitMultiBall>();
        powerUp.ptsPrefab = Popup();
        powerUp.contactSound = new AudioClip();
        powerUp.ball = new GameObject("Extra ball") { tag = "ExtraBall", prefab = true };
        powerUp.ballSpawn = new GameObject("Ball spawn").transform;
        powerUp.ballSpawn.position = new Vector3(1f, 2f, 3f);

        // The hit comes from an ExtraBall-tagged object, not a Ball.
        powerUp.gameObject.SendMessage("OnCollisionEnter", HitBy("ExtraBall"));

        AssertFallen(powerUp, powerUp.contactSound, "MULTIBALL!");
        Assert.Equal(1, Score.extraBalls);
        // Filtered by name because HitBy names its object after the tag, so the colliding object
        // is also tagged ExtraBall. The copy must be the only "Extra ball" and sit at the spawn
        // point.
        GameObject[] balls = GameObject.FindGameObjectsWithTag("ExtraBall").Where(b => b.name == "Extra ball").ToArray();
        Assert.Single(balls);
        Assert.Equal((1f, 2f, 3f), (balls[0].transform.position.x, balls[0].transform.position.y, balls[0].transform.position.z));
    }

    [Fact]
    public void TheMultiplierPowerUpDoublesLaterBlockScores()
    {
        HitScoreMultiplier2x powerUp = Block<HitScoreMultiplier2x>();
        powerUp.ptsPrefab = Popup();
        powerUp.contactSound = new AudioClip();
        Hit hit = HitBlock();

        powerUp.gameObject.SendMessage("OnCollisionEnter", HitBy("Ball"));
        AssertFallen(powerUp, powerUp.contactSound, "SCORE MULTIPLIER X2");
        // The power-up gives no points itself; it only sets the multiplier to 2.
        Assert.Equal((2, 0), (Score.scoreMultiplier, Score.currentScore));

        // The block's random condition is read first because the points depend on it. Condition 3,
        // for example, gives 60 points and the text "2x30".
        int condition = Shown(hit);
        hit.gameObject.SendMessage("OnCollisionEnter", HitBy("Ball"));
        Assert.Equal(20 * condition, Score.currentScore);
        Assert.Equal("2x" + 10 * condition, TakePopup().text);
    }

    [Fact]
    public void TheIndestructibleBlockOnlySounds()
    {
        HitIndestructible block = Block<HitIndestructible>();
        block.contactSound1 = new AudioClip();

        // An indestructible block plays only contactSound1, scores nothing and does not fall: it
        // stays kinematic and on layer 0. It is given no popup prefab.
        block.gameObject.SendMessage("OnCollisionEnter", HitBy("Ball"));

        Assert.Equal(new[] { block.contactSound1 }, block.audio.played);
        Assert.Equal(0, Score.currentScore);
        Assert.True(block.rigidbody.isKinematic);
        Assert.Equal(0, block.gameObject.layer);
    }

    private static void AssertRisesFadesAndGoes<T>() where T : MonoBehaviour, new()
    {
        GUIText text = Make<GUIText>("Popup");
        text.gameObject.AddComponent<T>();
        text.gameObject.SendMessage("Start");
        // Start sets the text colour to (0.8, 0.8, 0, 1).
        Assert.Equal((0.8f, 0.8f, 0f, 1f), (text.material.color.r, text.material.color.g, text.material.color.b, text.material.color.a));

        // Half an unscaled second raises the text to 0.025 and lowers alpha to two thirds. A
        // further 1.5 seconds (two in total) leaves the object alive through that Update, and it
        // is gone only after the next one, as the Object's bool conversion shows.
        Time.unscaledDeltaTime = 0.5f;
        text.gameObject.SendMessage("Update");
        Assert.Equal(0.025f, text.transform.position.y, 5);
        Assert.Equal(2f / 3f, text.material.color.a, 5);

        Time.unscaledDeltaTime = 1.5f;
        text.gameObject.SendMessage("Update");
        Assert.True(text.gameObject);
        text.gameObject.SendMessage("Update");
        Assert.False(text.gameObject);
    }

    [Fact]
    public void PopupsRiseFadeAndGo()
    {
        AssertRisesFadesAndGoes<HoverText>();
        AssertRisesFadesAndGoes<HoverTextPowerUp>();
    }

    [Fact]
    public void APopupHoldsStillWhileTheGameIsPaused()
    {
        GUIText text = Make<GUIText>("Points");
        text.gameObject.AddComponent<HoverText>();
        text.gameObject.SendMessage("Start");
        // With timeScale 0, the half second of unscaled time must not move or fade the text, so y
        // stays 0 and alpha stays 1.
        Time.timeScale = 0f;
        Time.unscaledDeltaTime = 0.5f;

        text.gameObject.SendMessage("Update");

        Assert.Equal((0f, 1f), (text.transform.position.y, text.material.color.a));
    }

    private static ObjectDestroyer Drain()
    {
        ObjectDestroyer drain = Make<ObjectDestroyer>("Drain");
        drain.gameObject.AddComponent<AudioSource>();
        drain.removeBallSound = new AudioClip();
        drain.ball = new GameObject("Ball") { tag = "Ball", prefab = true };
        drain.ballSpawn = new GameObject("Ball spawn").transform;
        drain.ballSpawn.position = new Vector3(1f, 2f, 3f);
        // The level-cleared and game-completed objects start inactive, so the tests can see which
        // one the drain turns on.
        drain.levelCleared = Inactive("Level cleared");
        drain.gameCompleted = Inactive("Game completed");
        return drain;
    }

    [Fact]
    public void TheDrainTakesBallsAndClearsTheLevelWhenNoBlockIsLeft()
    {
        ObjectDestroyer drain = Drain();
        GameObject block = new GameObject("Block") { tag = "Score" };
        // The block prefab carries the Score tag too, but it must not count as a block left in
        // play.
        new GameObject("Block prefab") { tag = "Score", prefab = true };
        Score.balls = 2;
        Score.extraBalls = 1;

        // A Ball draining with 2 balls left plays the sound and drops the count to 1. It leaves
        // exactly one Ball-tagged object, a copy at the spawn point, so the drained ball itself is
        // removed.
        drain.gameObject.SendMessage("OnCollisionEnter", HitBy("Ball"));
        Assert.Equal(new[] { drain.removeBallSound }, drain.audio.played);
        Assert.Equal(1, Score.balls);
        GameObject ball = Assert.Single(GameObject.FindGameObjectsWithTag("Ball"));
        Assert.Equal((1f, 2f, 3f), (ball.transform.position.x, ball.transform.position.y, ball.transform.position.z));

        // Draining the respawned ball and an ExtraBall takes both counts to 0 and leaves no ball
        // of either tag. While a Score block remains, the level is not cleared and time keeps
        // running.
        drain.gameObject.SendMessage("OnCollisionEnter", new Collision(ball));
        drain.gameObject.SendMessage("OnCollisionEnter", HitBy("ExtraBall"));
        Assert.Equal((0, 0), (Score.balls, Score.extraBalls));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Ball"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("ExtraBall"));
        Assert.False(drain.levelCleared.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        // When the last Score block drains, it is destroyed, the level-cleared object shows and
        // timeScale drops to 0.
        drain.gameObject.SendMessage("OnCollisionEnter", new Collision(block));
        Assert.False(block);
        Assert.True(drain.levelCleared.activeSelf);
        Assert.False(drain.gameCompleted.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TheDrainKeepsBallsAtZeroAndCompletesTheGameAtLevelThree()
    {
        ObjectDestroyer drain = Drain();
        // Balls already at 0 must not go negative or bring back a ball. With no Score block in the
        // scene and the level at 3, the drain shows game-completed instead of level-cleared and
        // pauses time.
        Score.balls = 0;
        Score.level = 3;

        drain.gameObject.SendMessage("OnCollisionEnter", HitBy("Ball"));

        Assert.Equal(0, Score.balls);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Ball"));
        Assert.False(drain.levelCleared.activeSelf);
        Assert.True(drain.gameCompleted.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TheSpawnerPutsOneOfItsSixBlocksInItsPlace()
    {
        Spawner spawner = Make<Spawner>("Spawner");
        spawner.transform.position = new Vector3(1f, 2f, 3f);
        spawner.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 90f));
        GameObject[] blocks = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            blocks[i] = new GameObject("Block " + i) { tag = "Spawned", prefab = true };
        }

        (spawner.spawn0, spawner.spawn1, spawner.spawn2, spawner.spawn3, spawner.spawn4, spawner.spawn5) = (blocks[0], blocks[1], blocks[2], blocks[3], blocks[4], blocks[5]);

        // Each Start adds exactly one copy, which also shows the six prefabs themselves are not
        // counted. Over 120 Starts all six names must appear, and each copy takes the spawner's
        // position and rotation z.
        for (int start = 1; start <= 120; start++)
        {
            spawner.gameObject.SendMessage("Start");
            Assert.Equal(start, GameObject.FindGameObjectsWithTag("Spawned").Length);
        }

        GameObject[] copies = GameObject.FindGameObjectsWithTag("Spawned");
        Assert.Equal(6, copies.Select(c => c.name).Distinct().Count());
        Assert.All(copies, c => Assert.Equal((1f, 2f, 3f, spawner.transform.rotation.z), (c.transform.position.x, c.transform.position.y, c.transform.position.z, c.transform.rotation.z)));
    }

    [Fact]
    public void TheBoxSpawnerPutsABoxInTwoCasesOfThree()
    {
        BoxSpawn spawner = Make<BoxSpawn>("Box spawner");
        spawner.box = new GameObject("Box") { tag = "Box", prefab = true };

        // Two boxes in three over 300 Starts would be 200; the range of 150 to 250 leaves room for
        // the random draw.
        for (int start = 0; start < 300; start++)
        {
            spawner.gameObject.SendMessage("Start");
        }

        Assert.InRange(GameObject.FindGameObjectsWithTag("Box").Length, 150, 250);
    }

    [Fact]
    public void LightsTurnAboutZObjectsAboutYAndAutoDestructGoes()
    {
        Transform lights = Make<RotateLights>("Lights").transform;
        Transform turning = Make<RotateObject>("Object").transform;
        GameObject temporary = Make<AutoDestruct>("Temporary").gameObject;
        // In half a second, the lights turn 10 degrees about z and the object 5 degrees about y,
        // which is 20 and 10 degrees a second. AutoDestruct's object is gone after a single
        // Update.
        Time.unscaledDeltaTime = 0.5f;

        foreach (GameObject gameObject in new[] { lights.gameObject, turning.gameObject, temporary })
        {
            gameObject.SendMessage("Update");
        }

        Assert.Equal(Quaternion.Euler(new Vector3(0f, 0f, 10f)), lights.rotation);
        Assert.Equal(Quaternion.Euler(new Vector3(0f, 5f, 0f)), turning.rotation);
        Assert.False(temporary);
    }
}

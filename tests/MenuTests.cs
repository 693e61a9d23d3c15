/*
 * Checks the menu and game-flow scripts by sending their messages directly. Buttons reset the
 * Score statics, Time.timeScale and the loaded level; GameFlow's Update ends the game only with no
 * ball and no extra ball, and raises the high score; the display scripts write Score values into
 * their TextMesh; each music object removes the other and outlives level loads; and the music
 * toggle flips its track on each click.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void PlayStartsLevelOneWithThreeBalls()
    {
        // Each value set here differs from its expected result, so the assertion shows every
        // reset.
        Score.level = 3;
        Score.balls = 0;
        Score.extraBalls = 1;
        Score.currentScore = 50;
        Score.scoreMultiplier = 2;
        Time.timeScale = 0f;
        Play play = Make<Play>("Play");
        AudioSource audio = play.gameObject.AddComponent<AudioSource>();
        play.buttonSound = new AudioClip();

        play.gameObject.SendMessage("OnMouseDown");

        Assert.Equal(new[] { play.buttonSound }, audio.played);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal((1, 3, 0, 0, 1), (Score.level, Score.balls, Score.extraBalls, Score.currentScore, Score.scoreMultiplier));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AClickOnAnObjectWithAnotherNameChangesNothing()
    {
        // Level 2 is loaded first, so an unchanged loadedLevel of 2 shows that no button loaded a
        // level.
        Application.LoadLevel(2);
        Score.level = 2;
        Score.balls = 1;
        Score.currentScore = 70;
        Time.timeScale = 0f;
        GameObject button = new GameObject("Button");
        AudioSource audio = button.AddComponent<AudioSource>();
        button.AddComponent<Play>();
        button.AddComponent<Continue>();
        button.AddComponent<PlayAgain>();
        button.AddComponent<HighscoresButton>();
        button.AddComponent<MusicToggle>();

        // All five button scripts share one object named "Button", and none of them may act on the
        // click.
        button.SendMessage("OnMouseDown");

        Assert.Empty(audio.played);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal((2, 1, 70), (Score.level, Score.balls, Score.currentScore));
        Assert.Equal(0f, Time.timeScale);
        // The implicit bool is true, so the button was not destroyed.
        Assert.True(button);
    }

    [Fact]
    public void HighscoresOpensThePanelAndStopsTheMenuMusic()
    {
        GameObject menuMusic = new GameObject("MenuMusic");
        HighscoresButton button = Make<HighscoresButton>("Highscores");
        AudioSource audio = button.gameObject.AddComponent<AudioSource>();
        button.buttonSound = new AudioClip();
        // The panel starts inactive, and the click must activate it.
        button.Highscores = Inactive("Panel");

        button.gameObject.SendMessage("OnMouseDown");

        Assert.True(button.Highscores.activeSelf);
        Assert.Null(GameObject.Find("MenuMusic"));
        // Find gives null and the old object tests false, so the menu music was destroyed, not
        // just hidden.
        Assert.False(menuMusic);

        // With no menu music left, a second click still plays and shows the panel.
        button.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(new[] { button.buttonSound, button.buttonSound }, audio.played);
        Assert.True(button.Highscores.activeSelf);
    }

    [Fact]
    public void NextLevelLoadsTheNextLevelKeepingBallsAndScore()
    {
        Score.level = 1;
        Score.balls = 2;
        Score.currentScore = 70;
        Score.extraBalls = 1;
        Score.scoreMultiplier = 2;
        Time.timeScale = 0f;

        Make<Continue>("Next level").gameObject.SendMessage("OnMouseDown");

        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal((2, 2, 70, 0, 1), (Score.level, Score.balls, Score.currentScore, Score.extraBalls, Score.scoreMultiplier));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void PlayAgainGoesBackToTheMenuWithANewGame()
    {
        Score.level = 3;
        Score.balls = 0;
        Score.extraBalls = 2;
        Score.currentScore = 300;
        Score.scoreMultiplier = 2;
        Time.timeScale = 0f;
        // Awake makes the menu music outlive a level load, as the last-but-one test shows. So its
        // absence after the click means Play again removed it itself.
        Make<MenuMusic>("MenuMusic").gameObject.SendMessage("Awake");

        Make<PlayAgain>("Play again").gameObject.SendMessage("OnMouseDown");

        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal((0, 3, 0, 0, 1), (Score.level, Score.balls, Score.extraBalls, Score.currentScore, Score.scoreMultiplier));
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("MenuMusic"));
    }

    [Fact]
    public void TheGameIsOverOnlyWhenNoBallAndNoExtraBallIsLeft()
    {
        GameFlow flow = Make<GameFlow>("GameFlow");
        flow.gameOver = Inactive("Game over");
        Score.balls = 0;
        Score.extraBalls = 1;

        // One extra ball is still left, so the game goes on at normal speed.
        flow.gameObject.SendMessage("Update");
        Assert.False(flow.gameOver.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Score.extraBalls = 0;
        // With no ball and no extra ball, the game-over object is shown and time stops.
        flow.gameObject.SendMessage("Update");
        Assert.True(flow.gameOver.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TheHighScoreFollowsOnlyAHigherScore()
    {
        GameFlow flow = Make<GameFlow>("GameFlow");
        Score.highScore = 100;
        Score.currentScore = 120;

        // 120 beats 100 and becomes the high score. The later 50 leaves it at 120.
        flow.gameObject.SendMessage("Update");
        Assert.Equal(120, Score.highScore);

        Score.currentScore = 50;
        flow.gameObject.SendMessage("Update");
        Assert.Equal(120, Score.highScore);
    }

    [Fact]
    public void TheScoreboardShowsBallsScoreHighScoreAndLevel()
    {
        TextMesh balls = Make<TextMesh>("Balls");
        TextMesh score = Make<TextMesh>("Score");
        TextMesh highScore = Make<TextMesh>("High score");
        TextMesh level = Make<TextMesh>("Level");
        balls.gameObject.AddComponent<DisplayBalls>();
        score.gameObject.AddComponent<DisplayScore>();
        highScore.gameObject.AddComponent<DisplayHighScore>();
        level.gameObject.AddComponent<DisplayLevel>();
        Score.balls = 3;
        Score.currentScore = 120;
        Score.highScore = 250;
        Score.level = 2;

        foreach (TextMesh text in new[] { balls, score, highScore, level })
        {
            text.gameObject.SendMessage("Update");
        }

        // Level 2 is shown as "2/4".
        Assert.Equal(new[] { "3", "120", "250", "2/4" }, new[] { balls.text, score.text, highScore.text, level.text });
    }

    [Fact]
    public void EachMusicRemovesTheOtherAndOutlivesLevelLoads()
    {
        GameObject gameMusic = new GameObject("GameMusic");
        MenuMusic menuMusic = Make<MenuMusic>("MenuMusic");

        // MenuMusic's Awake destroys the object named GameMusic. It then survives LoadLevel(1),
        // and later GameMusic's Awake removes it the same way.
        menuMusic.gameObject.SendMessage("Awake");
        Assert.False(gameMusic);
        Application.LoadLevel(1);
        Assert.Same(menuMusic.gameObject, GameObject.Find("MenuMusic"));

        GameMusic newGameMusic = Make<GameMusic>("GameMusic");
        newGameMusic.gameObject.SendMessage("Awake");
        Assert.Null(GameObject.Find("MenuMusic"));
        Application.LoadLevel(2);
        Assert.Same(newGameMusic.gameObject, GameObject.Find("GameMusic"));
    }

    [Fact]
    public void TheMusicButtonTurnsTheMusicOnOffAndOn()
    {
        MusicToggle toggle = Make<MusicToggle>("Music");
        // The track starts inactive, so three clicks give on, off, on.
        toggle.music = Inactive("Track");
        bool[] states = new bool[3];

        for (int click = 0; click < 3; click++)
        {
            toggle.gameObject.SendMessage("OnMouseDown");
            states[click] = toggle.music.activeSelf;
        }

        Assert.Equal(new[] { true, false, true }, states);
    }
}

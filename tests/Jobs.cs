/*
 * Drives the console program through Program.Build and Program.Frame and checks paddle, ball,
 * brick, scene and menu behaviour on the stub engine. Each test gets a fresh instance whose
 * constructor rebuilds the level, resets the static brick counter and sends console output into a
 * writer that tests compare with expected text.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.SceneManagement.SceneManager;

public class Jobs
{
    readonly System.IO.StringWriter console = new();

    public Jobs()
    {
        // The counter is static and outlives each test, so it is zeroed before Build adds the
        // bricks.
        brick.breakablecount = 0;
        System.Console.SetOut(console);
        Program.Build(false);
    }

    static T Find<T>() => Object.FindObjectOfType<T>();
    static void Frames(params string[] commands) => System.Array.ForEach(commands, Program.Frame);
    static float PaddleAfter(string command)
    {
        Program.Frame(command);
        return Find<paddle>().transform.position.x;
    }

    [Fact]
    public void PaddleFollowsTheMouseOrTheBall()
    {
        // Mouse x 480 is half the 960 screen width that Build sets.
        Assert.Equal(8f, PaddleAfter("mouse 480"));
        Assert.Equal(1f, PaddleAfter("mouse 0"));
        Find<paddle>().Autostart = true;
        // With Autostart the paddle follows the ball, and ball x 20 and -3 lie beyond its range,
        // so it stops at 15.5 and 0.5.
        Assert.Equal(15.5f, PaddleAfter("ball 20 5"));
        Assert.Equal(0.5f, PaddleAfter("ball -3 5"));
    }

    [Fact]
    public void BallRidesThePaddleUntilTheClick()
    {
        Frames("mouse 240", "bounce", "click", "bounce", "click");
        Assert.Equal(new Vector3(4f, 1.5f, 0f), Find<ball>().transform.position);
        Assert.Equal(new Vector2(2f, 10f), Find<Rigidbody2D>().velocity);
        // One click message and one ball sound only: the bounce before launch and the second click
        // print nothing.
        Assert.Equal("Moouse clicked\nPlay ball\n", console.ToString());
    }

    [Fact]
    public void BricksBreakAndTheLastLoadsTheNextScene()
    {
        GameObject third = GameObject.scene.Find(o => o.name == "brick 2");
        Frames("hit 2", "hit 2", "hit 2");
        Assert.DoesNotContain(third, GameObject.scene);
        Assert.Equal("Play crack\nPlay crack\nPlay crack\n", console.ToString());
        Assert.Equal(third.GetComponent<SpriteRenderer>().color, Find<ParticleSystem>().startColor);
        Frames("hit 0", "hit 1");
        Assert.Equal(1, GetActiveScene().buildIndex);
        // Brick 0 needs one hit and brick 1 needs two, so scene 2 loads only after the second hit
        // on brick 1.
        Frames("hit 1");
        Assert.Equal(2, GetActiveScene().buildIndex);
    }

    [Fact]
    public void FallLoadsTheLoseScreen()
    {
        Frames("fall");
        Assert.Equal("Lose screen", GetActiveScene().name);
    }

    [Fact]
    public void MenuGoesToSceneZeroAndQuits()
    {
        Frames("press FirstScene", "press QuitGame");
        Assert.Equal(0, GetActiveScene().buildIndex);
        Assert.Equal(0, brick.breakablecount);
        Assert.True(Application.quitRequested);
        Assert.Equal("Quit Requested\n", console.ToString());
    }

    [Fact]
    public void MusicLastsThroughSceneLoads()
    {
        Program.Build(false);
        // This second Build adds another music object, yet only one may remain.
        Assert.Single(GameObject.scene, o => o.name == "music");
    }
}

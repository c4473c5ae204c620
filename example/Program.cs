// The start: plays the engine's part.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    static GameObject Loader, Paddle, Ball, Lose;

    public static void Build(bool autoplay)
    {
        // Clears every object not marked kept, so a repeat Build drops the previous level but
        // leaves the menu loader in the scene.
        SceneManager.LoadScene(1);
        // Objects still present here were built earlier and already got Awake and Start, so Send
        // starts at this index and skips them.
        int kept = GameObject.scene.Count;
        Screen.width = 960;
        Loader = new GameObject("menu");
        Loader.AddComponent<SceneLoader>();
        Object.DontDestroyOnLoad(Loader);
        new GameObject("music").AddComponent<MusicSc>();
        Paddle = new GameObject("paddle");
        Paddle.transform.position = new(8f, 1f, 0f);
        Paddle.AddComponent<paddle>().Autostart = autoplay;
        Ball = new GameObject("ball");
        Ball.transform.position = new(8f, 1.5f, 0f);
        Ball.AddComponent<ball>();
        Ball.AddComponent<Rigidbody2D>();
        Ball.AddComponent<AudioSource>();
        GameObject smoke = new GameObject("smoke");
        smoke.AddComponent<ParticleSystem>();
        // Removing smoke from the scene keeps it out of every Send, but each brick still holds it
        // through b.smoke.
        Object.Destroy(smoke);
        for (int i = 0; i < 3; i++)
        {
            GameObject o = new GameObject("brick " + i);
            // Bricks sit at x 4, 8 and 12 and need 1, 2 and 3 hits, and their green channel i / 2
            // runs 0, 0.5 and 1.
            o.transform.position = new(4f * i + 4f, 10f, 0f);
            o.AddComponent<SpriteRenderer>().color = new(1f, i / 2f, 0f, 1f);
            brick b = o.AddComponent<brick>();
            b.maxhits = i + 1;
            b.crack = new AudioClip { name = "crack" };
            b.smoke = smoke;
        }
        Lose = new GameObject("lose");
        Lose.AddComponent<LooseCollider>();
        Send("Awake", kept);
        Send("Start", kept);
    }

    public static void Frame(string command)
    {
        string[] words = command.Split(' ');
        // Set from the whole line, so the button counts as pressed only in a frame whose command
        // is exactly click.
        Input.mouseButtonDown = command == "click";
        switch (words[0])
        {
            case "mouse": Input.mousePosition = new(float.Parse(words[1]), 0f, 0f); break;
            case "ball": Ball.transform.position = new(float.Parse(words[1]), float.Parse(words[2]), 0f); break;
            // A brick no longer in the scene gives null and gets no message, and either way the
            // ball then gets its exit as in bounce.
            case "hit": GameObject.scene.Find(o => o.name == "brick " + words[1])?.SendMessage("OnCollisionEnter2D"); goto case "bounce";
            case "bounce": Ball.SendMessage("OnCollisionExit2D"); break;
            case "fall": Lose.SendMessage("OnTriggerEnter2D"); break;
            case "press": Loader.SendMessage(words[1]); break;
        }
        Send("Update");
    }

    /// <summary>
    /// Walks a snapshot of the list, so objects added during the pass wait for the next Send.
    /// </summary>
    static void Send(string message, int first = 0) => System.Array.ForEach(GameObject.scene.ToArray()[first..], o => o.SendMessage(message));

    static void Main(string[] args)
    {
        Build(args.Length > 0);
        // Runs one frame per input line until a quit is requested or input ends.
        while (!Application.quitRequested && System.Console.ReadLine() is string line)
        {
            Frame(line);
            System.Console.WriteLine($"paddle {Paddle.transform.position.x} ball {Ball.transform.position} {Ball.GetComponent<Rigidbody2D>().velocity} bricks {brick.breakablecount} {SceneManager.GetActiveScene()}");
        }
    }
}

/*
 * Moves the paddle sideways each frame, either following the mouse or, with Autostart set,
 * following the ball's x position.
 */
using UnityEngine;

public class paddle : MonoBehaviour
{
    public bool Autostart;
    ball Ball;
    // Start is called before the first frame update
    void Start()
    {
        Ball = FindObjectOfType<ball>();
    }
    // Update is called once per frame
    void Update()
    {
        if (!Autostart)
        {
            updatemouse();
        }
        else { AutoPlay(); }
    }

    public void AutoPlay()
    {
        Vector3 BallPos = Ball.transform.position;
        Vector3 newPos = new Vector3(0.5f, transform.position.y, 0f);
        // The ball's x is clamped to 0.5–15.5.
        newPos.x = Mathf.Clamp(BallPos.x, 0.5f, 15.5f);
        transform.position = newPos;
    }
    public void updatemouse()
    {
        float xpos;
        // Maps the mouse across the screen width to 0–16 world units; for example, a mouse at half
        // width gives 8.
        xpos = (Input.mousePosition.x / Screen.width) * 16f;

        Vector3 paddlepos = new Vector3(xpos, transform.position.y, 0f);
        paddlepos.x = Mathf.Clamp(xpos, 1f, 15f);
        transform.position = paddlepos;
    }
}

/*
 * Holds the ball on the paddle at its starting offset until the first left click, then launches it
 * and plays a sound whenever it leaves a contact.
 */
using UnityEngine;

public class ball : MonoBehaviour
{
    paddle Paddle;
    Vector3 paddletoBallVector;
    bool hasstarted;
    // Start is called before the first frame update
    void Start()
    {
        Paddle = FindObjectOfType<paddle>();
        // This offset is measured once at start and reapplied every frame until launch.
        paddletoBallVector = transform.position - Paddle.transform.position;
    }
    void OnCollisionExit2D(Collision2D collision)

    {
        if (hasstarted)
               {
            GetComponent<AudioSource>().Play();
               }
    }

    // Update is called once per frame
    void Update()
    {
        if (!hasstarted)
        {
            transform.position = Paddle.transform.position + paddletoBallVector;
            if (Input.GetMouseButtonDown(0))
            {
                print("Moouse clicked");
                hasstarted = true;
                // The launch velocity is set only once; physics moves the ball after that.
                GetComponent<Rigidbody2D>().velocity = new Vector2(2f, 10f);
            }
        }
    }
}

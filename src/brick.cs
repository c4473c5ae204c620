/*
 * Each brick adds itself to a shared count, plays a crack on every hit, and after maxhits hits is
 * destroyed, leaves smoke tinted with its sprite color and lets the scene loader check for level
 * end.
 */
using UnityEngine;


public class brick : MonoBehaviour
{
    public static int breakablecount;
    public int maxhits;
    public AudioClip crack;
    public GameObject smoke;
    int timehits;
    SceneLoader sceneloader;
    // Start is called before the first frame update
    void Start()
    {
        breakablecount++;
        timehits = 0;
        sceneloader = FindObjectOfType<SceneLoader>();
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        AudioSource.PlayClipAtPoint(crack, transform.position);
        timehits++;
        if (maxhits <= timehits)
        {
            // Destroy takes effect at the end of the frame, so the transform and renderer used
            // below still work.
            Destroy(gameObject);
            GameObject particlefollower = Instantiate(smoke, transform.position, Quaternion.identity);
            particlefollower.GetComponent<ParticleSystem>().startColor = gameObject.GetComponent<SpriteRenderer>().color;
            breakablecount--;
            sceneloader.brickcount();
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
}

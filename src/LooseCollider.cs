/*
 * Loads the lose scene when anything enters this object's trigger; solid collisions only print a
 * message.
 */
using UnityEngine;

public class LooseCollider : MonoBehaviour
{
    SceneLoader sceneloader;
    void OnTriggerEnter2D(Collider2D trigger)
    {
        sceneloader = FindObjectOfType<SceneLoader>();
        sceneloader.LoadLooseScene();
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        print("Collision");
    }
    // Update is called once per frame
    void Update()
    {

    }
}

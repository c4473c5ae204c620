/*
 * Keeps a single music object alive across scene loads; any later copy destroys itself.
 */
using UnityEngine;

public class MusicSc : MonoBehaviour
{
    static MusicSc instance;
    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else {
            instance = this;
            GameObject.DontDestroyOnLoad(gameObject);
        }
    }
}

// A stand-in for Unity's scene manager.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex, string name);

public static class SceneManager
{
    static Scene active;
    public static Scene GetActiveScene() => active;
    /// <summary>
    /// Applies at once, unlike Unity's next-frame load.
    /// </summary>
    public static void LoadScene(int index) { active = new(index, null); GameObject.scene.RemoveAll(o => !o.kept); }
    public static void LoadScene(string name) { LoadScene(-1); active.name = name; }
}

// The scenes as the game's code expects them; the engine's scene files are not written, the
// objects are made here instead. The tests build their scenes through this same code.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
    public static void Register()
    {
        SceneManager.Register("field", () => {
            new GameObject("fullscr").AddComponent<SpriteRenderer>();
            new GameObject("sndman").AddComponent<sndman>();
            new GameObject("padman").AddComponent<padman>();
            new GameObject("fademan").AddComponent<fademan>();
            new GameObject("gamestr").AddComponent<gamestr>();
            var steam = new GameObject("SteamManager");
            steam.AddComponent<SteamManager>();
            steam.AddComponent<SteamScript>();
            var go = new GameObject("field");
            go.AddComponent<chrdata>();
            go.AddComponent<mapdata>();
            go.AddComponent<field>();
        });
        SceneManager.Register("logo", () => new GameObject("logo").AddComponent<logo>());
        SceneManager.Register("testmen", () => new GameObject("testmen").AddComponent<testmen>());
    }
}

// The engine's part: builds the scene in code, calls the scripts' callbacks, runs the clock and
// turns typed commands into button presses.
using System;
using System.Linq;
using UnityEngine;

var scene = new Scene();
// FixedUpdate is sent once here and then only after each wait, as there is no frame loop.
scene.Send("Start");
scene.Send("FixedUpdate");
Console.WriteLine(scene.State());
for (string line; (line = Console.ReadLine()) != null;)
{
    // A blank line gives an empty array, so FirstOrDefault gives null and the help text is
    // printed.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    switch (words.FirstOrDefault())
    {
        case "right": scene.shop.Right(); break;
        case "left": scene.shop.Left(); break;
        case "confirm": scene.shop.ConfirmUFO(); break;
        case "noads": scene.shop.NoAds(); break;
        case "next": scene.swap.addSwapObject(); break;
        // A wait without exactly one number that float.TryParse accepts falls to the help text;
        // "wait 1.5" resumes coroutines whose waits end within 1.5 seconds, then runs one physics
        // step.
        case "wait" when words.Length == 2 && float.TryParse(words[1], out var seconds):
            Time.Advance(seconds);
            scene.Send("FixedUpdate");
            break;
        case "gizmos": scene.Send("OnDrawGizmos"); break;
        default: Console.WriteLine("commands: right, left, confirm, noads, next, wait SECONDS, gizmos"); break;
    }
    Console.WriteLine(scene.State());
}

public class Scene
{
    /// <summary>
    /// All models start inactive; State reports the indices of shown saucers and the count of
    /// active hazards.
    /// </summary>
    public readonly GameObject[] saucers = Models(14), hazards = Models(6);
    public readonly GameObject player = Models(1)[0];
    public readonly SwapMesh swap;
    public readonly ShowUFOtopview shop;
    /// <summary>
    /// Only these objects receive Send.
    /// </summary>
    readonly GameObject[] scripted;

    public Scene()
    {
        player.SetActive(true);
        swap = player.AddComponent<SwapMesh>();
        swap.initialObject = player;
        // The shop and the swap share this one array, so an index names the same saucer to both.
        swap.swapObject = saucers;
        shop = new GameObject().AddComponent<ShowUFOtopview>();
        shop.UFOtopView = saucers;
        shop.swapUFO = swap;
        var spawner = new GameObject().AddComponent<Spawner>();
        spawner.ObjectToSpawn = hazards;
        spawner.hazardCount = 3;
        spawner.startWait = 1f;
        spawner.spawnWait = 0.5f;
        spawner.waveWait = 2f;
        // Send follows this order, so OnDrawGizmos prints the markers' lines in it.
        scripted = new[] { player, shop.gameObject, spawner.gameObject, Marker<ShowCarsTargets>(10f, 0f),
            Marker<ShowHumanTargets>(0f, 10f), Marker<ShowTargetInSceneView>(-10f, 0f) };
    }

    static GameObject[] Models(int count) => Enumerable.Range(0, count).Select(_ =>
    {
        var model = new GameObject();
        model.AddComponent<MeshFilter>().mesh = new Mesh();
        model.AddComponent<MeshRenderer>().material = new Material();
        model.SetActive(false);
        return model;
    }).ToArray();

    static GameObject Marker<T>(float x, float z) where T : MonoBehaviour, new()
    {
        var marker = new GameObject().AddComponent<T>();
        marker.transform.position = new Vector3(x, 0f, z);
        return marker.gameObject;
    }

    public void Send(string callback)
    {
        foreach (var gameObject in scripted) gameObject.SendMessage(callback);
    }

    /// <summary>
    /// Index of the first saucer whose part equals the player's, by reference; -1 means the player
    /// keeps its own, and "4/4" means both parts came from saucer 4.
    /// </summary>
    int Saucer<T>(Func<GameObject, T> part) => Array.FindIndex(saucers, saucer => Equals(part(saucer), part(player)));

    /// <summary>
    /// A missing saved key shows as -1.
    /// </summary>
    public string State() => $"shown {string.Join(",", Enumerable.Range(0, saucers.Length).Where(i => saucers[i].activeSelf))}" +
        $" | player {Saucer(o => o.GetComponent<MeshFilter>().mesh)}/{Saucer(o => o.GetComponent<MeshRenderer>().material)}" +
        $" | saved {PlayerPrefs.GetInt("UFOchosen", -1)} | hazards {hazards.Count(h => h.activeSelf)}/{hazards.Length}";
}

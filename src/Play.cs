/*
 * Runs the game without a window, turning each input line into one frame and each frame into one
 * status line. Load installs Build as the scene builder and then loads a scene, so it must run
 * before the first Frame. Build creates a named scene's objects and wires the scripts' fields.
 * Frame reads the comma-separated words as input, starts new scripts, clicks buttons whose names
 * appear, runs Update, fires triggers and then reports. The static fields and GameObject.scene
 * carry state from one frame and scene to the next.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The Unity player's part: builds the scenes, fills the scripts' fields, plays frames.
public class Play
{
    static string scene;
    /// <summary>
    /// Kept across scene loads; new objects are new instances, so their scripts still get Start on
    /// their first frame.
    /// </summary>
    static HashSet<MonoBehaviour> started = [];

    public static void Main()
    {
        Load("start screen");
        // The loop stops when a frame returns "quit" or input runs out.
        for (var s = ""; s != "quit" && Console.ReadLine() is string line;) Console.WriteLine(s = Frame(line));
    }

    public static void Load(string name)
    {
        // LoadScene calls build at once, so it has to be set first.
        SceneManager.build = Build;
        SceneManager.LoadScene(name);
    }

    static void Build(string name)
    {
        scene = name;
        GameObject panel = null;
        // The panel variable is read each time a button is made: Start and Quit get no parent,
        // while the pause buttons, made after the panel exists, hide whenever the panel is
        // inactive.
        Button button(string n) => new GameObject(n, new Button()) { parent = panel }.components[0] as Button;
        if (name == "start screen") new GameObject("start", new startGame { yourButton = button("Start") });
        if (name == "End screen") new GameObject("end", new quit { yourButton = button("Quit") });
        if (name != "gameScene") return;
        // The floor's centre is at y -0.5 with height 1, so its top is y 0. Layer 8 matches
        // groundMask 1 << 8 below, and layer 9 on the portal matches portalLayer 1 << 9.
        Add(new(0, -0.5f, 0), new BoxCollider { size = new(100, 1, 100) }).layer = 8;
        Add(new(-40, -19.5f, 2), new BoxCollider { size = new(20, 1, 20) }).layer = 8;
        Add(new(10, 1, 0), new BoxCollider { size = new(1, 2, 1), isTrigger = true }).layer = 9;
        // Ten trigger coins at z = 2, 4, ..., 20 in front of the player.
        for (int z = 2; z <= 20; z += 2) Add(new(0, 1, z), new BoxCollider { isTrigger = true }, new touchCoin());
        var control = new CharacterController();
        var body = new Transform { position = new(0, 1, 0) };
        new GameObject("player", control, new move { control = control, groundCheck = body, groundMask = new() { value = 1 << 8 } },
            new telport { portalCheck = body, portalLayer = new() { value = 1 << 9 } }) { transform = body, tag = "Player" };
        new GameObject("camera", new mouseMove { playerBody = body });
        var text = new Text();
        new GameObject("score", text, new changeScore { txt = text }, new Ending());
        panel = new GameObject("panel");
        new GameObject("pause", new pause { gameObj = panel, continuebtn = button("Continue"), quit = button("Quit"), reset = button("Reset") });
    }

    static GameObject Add(Vector3 at, params Component[] cs) => new GameObject("", cs) { transform = { position = at } };

    /// <summary>
    /// Only non-public instance methods are found, and a missing one is skipped through the
    /// null-conditional.
    /// </summary>
    static void Call(object o, string method, params object[] args) =>
        o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(o, args);

    public static string Frame(string line)
    {
        Input.words = line.Split(',').Select(w => w.Trim()).ToList();
        var scripts = GameObject.All<MonoBehaviour>();
        foreach (var s in scripts) if (started.Add(s)) Call(s, "Start");
        foreach (var b in GameObject.All<Button>()) if (Input.words.Contains(b.gameObject.name)) b.onClick.calls?.Invoke();
        // The script list is taken before Start and the clicks run, which may load another scene,
        // so scripts that are no longer in the scene are left out.
        foreach (var s in scripts) if (GameObject.scene.Contains(s.gameObject)) Call(s, "Update");
        // Fires on every frame the controller is within 0.5 of a trigger's box, not only when it
        // enters.
        foreach (var c in GameObject.All<CharacterController>())
            foreach (var t in GameObject.All<Collider>().Where(t => t.isTrigger && t.Distance(c.transform.position) <= 0.5f))
                foreach (var s in t.gameObject.components.OfType<MonoBehaviour>()) Call(s, "OnTriggerEnter", c);
        if (Application.quitting) return "quit";
        var p = GameObject.scene.Find(g => g.tag == "Player")?.transform;
        return $"{scene} {GameObject.All<Text>().FirstOrDefault()?.text} player={p?.position} turn={p?.localRotation.y} " +
            $"look={GameObject.All<mouseMove>().FirstOrDefault()?.transform.localRotation.x} timeScale={Time.timeScale} cursor={Cursor.lockState}";
    }
}

using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine editor's part: builds each level's scene in code (named boxes, no art), sets the
/// scripts' public fields as the editor would, turns taps into touches and runs frames.
/// </summary>
public static class Stage
{
    /// <summary>Frames in one input window: the players read taps once their timer passes 0.2 s.</summary>
    const int window = 13;
    static readonly string[] buttons = { "botoncubrir", "botoncaminar", "botonsaltar", "botonatras",
        "bpatadaabajo", "botonbloquear", "botonpuño", "botonataquee", "botonpoder" };

    // Each fight: the player's script and object, the opponent's, the two hit areas, and the height
    // the opponent holds itself at, where the player stands too.
    static readonly Dictionary<int, (System.Type player, string playerName, System.Type opponent, string opponentName,
        System.Type playerArea, System.Type opponentArea, float ground)> fights = new()
    {
        [1] = (typeof(controlador), "BB_t-pose", typeof(enemy), "Boxer_01d", typeof(ballac), typeof(balla), -2.21f),
        [2] = (typeof(controlador2), "Boxer1", typeof(enemy2), "Boxer2", typeof(balla2c), typeof(balla2), -0.9571241f),
        [3] = (typeof(controlador3), "Boxer1", typeof(enemy3), "Boxer3", typeof(balla3c), typeof(balla3), -1.29f),
        [4] = (typeof(controlador4), "Boxer1", typeof(enemy4), "monster", typeof(balla4c), typeof(balla4), -1.29f),
    };

    public static float gap = 5;
    public static int level;
    public static float time;
    public static Animator player, opponent;
    public static Text playerHealth, opponentHealth;

    /// <summary>Drops the scene and builds the level's; false where the level has none.</summary>
    public static bool Load(int level)
    {
        System.Console.WriteLine("level " + level);
        Engine.Clear();
        Stage.level = level;
        if (level == 5)
        {
            new GameObject("gameover").AddComponent<gameover>();
            return true;
        }
        if (!fights.TryGetValue(level, out var fight)) return false;
        var hit = Prefab("golpe", null);
        var explosion = Prefab("explosion", null);
        var poder1 = Prefab("poder1", typeof(choquepoder));
        var poder2 = Prefab("poder2", typeof(choquepodert));

        var playerScript = Fighter(fight.player, fight.playerName, -gap / 2, fight.ground, out player);
        for (int i = 0; i < buttons.Length; i++)
            Set(playerScript, buttons[i], Box(buttons[i], -8 + 2 * i, -4.2f, 1.6f, 1.6f));
        Set(playerScript, "poderk", poder1);
        Set(playerScript, "poderbase", poder1);
        Set(playerScript, "egolper", hit);
        Set(playerScript, "egolperbase", hit);
        // The opponent steps one unit right on its first frame (it compares last frame's positions,
        // which start at 0), so it is placed one unit short of GAP.
        var opponentScript = Fighter(fight.opponent, fight.opponentName, gap / 2 - 1, fight.ground, out opponent);
        Set(opponentScript, "podert", poder2);
        Set(opponentScript, "podertbase", poder2);
        Set(opponentScript, "golpe", hit);
        Set(opponentScript, "golpebase", hit);

        // Tall enough to meet the blasts, which fly 4 units above the fighters' feet.
        foreach (var area in new[] { fight.playerArea, fight.opponentArea })
        {
            var script = Box(area.Name, 0, 0, 1, 10).AddComponent(area);
            Set(script, "explotar", explosion);
            Set(script, "explotarbase", explosion);
        }
        Box("barrera", -9.4f, 0, 1, 20).AddComponent<barreras>();
        Box("barrera", 9.4f, 0, 1, 20).AddComponent<barreras>();
        playerHealth = Display(typeof(vidacontroles));
        opponentHealth = Display(typeof(vidaenemy));
        return true;
    }

    /// <summary>Taps a button: a touch at its place on screen.</summary>
    public static bool Press(string button)
    {
        var place = GameObject.Find(button);
        if (place == null) return true;
        var point = Camera.main.WorldToScreenPoint(place.transform.position);
        return Tap(point.x, point.y);
    }

    /// <summary>A touch held for one input window at a screen point (pixels from the bottom left).</summary>
    public static bool Tap(float x, float y)
    {
        bool going = true;
        for (int frame = 0; frame < window && going; frame++)
        {
            Input.touches = new[] { new Touch { phase = frame == 0 ? TouchPhase.Began : TouchPhase.Stationary, position = new Vector2(x, y) } };
            going = Step();
        }
        Input.touches = new Touch[0];
        return going;
    }

    /// <summary>Lets that many seconds of frames pass; false once the program is to end.</summary>
    public static bool Wait(float seconds)
    {
        bool going = true;
        for (int frame = 0; frame < System.Math.Round(seconds / Time.deltaTime) && going; frame++)
            going = Step();
        return going;
    }

    /// <summary>The health displays and the Animator flags raised since the last status.</summary>
    public static string Status()
    {
        var line = string.Format(CultureInfo.InvariantCulture, "t={0:0.00} level={1}", time, level);
        if (level == 5) return line;
        return line + $" player={playerHealth.text} [{Flags(player)}] opponent={opponentHealth.text} [{Flags(opponent)}]";
    }

    static bool Step()
    {
        Engine.Frame();
        time += Time.deltaTime;
        if (Application.quit)
        {
            System.Console.WriteLine("quit");
            return false;
        }
        if (!Application.isLoadingLevel) return true;
        Application.isLoadingLevel = false;
        return Load(Application.loadedLevel);
    }

    static string Flags(Animator animator)
    {
        var flags = string.Join(" ", animator.raised);
        animator.raised.Clear();
        return flags;
    }

    static MonoBehaviour Fighter(System.Type script, string name, float x, float y, out Animator animator)
    {
        var fighter = new GameObject(name);
        fighter.transform.position = new Vector3(x, y, 0);
        animator = fighter.AddComponent<Animator>();
        return (MonoBehaviour)fighter.AddComponent(script);
    }

    /// <summary>A prefab stays inactive; its copies are live. Blasts fly with a body and a box.</summary>
    static GameObject Prefab(string name, System.Type script)
    {
        var prefab = new GameObject(name);
        prefab.SetActive(false);
        if (script == null) return prefab;
        prefab.AddComponent<BoxCollider2D>();
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent(script);
        return prefab;
    }

    static GameObject Box(string name, float x, float y, float width, float height)
    {
        var box = new GameObject(name);
        box.transform.position = new Vector3(x, y, 0);
        box.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return box;
    }

    static Text Display(System.Type script)
    {
        var display = new GameObject(script.Name);
        var text = display.AddComponent<Text>();
        display.AddComponent(script);
        return text;
    }

    static void Set(Component script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);
}

using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the Unity host's part: registers the scene builders, loads scene 0 and runs typed commands.
/// </summary>
public static class Host
{
    /// <summary>The buttons of the scene, by name, and the method that each calls when clicked.</summary>
    public static readonly Dictionary<string, (GameObject button, Action onClick)> Buttons = new();

    public static void Main(string[] args)
    {
        if (args.Contains("android")) Application.platform = RuntimePlatform.Android;
        Start();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            Do(line);
    }

    public static void Start()
    {
        Engine.Scenes[0] = Scenes.MainMenu;
        Engine.Scenes[1] = Scenes.Game;
        Engine.Scenes[2] = Scenes.Samples;
        Engine.Load(0);
    }

    public static void Do(string line)
    {
        var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float Number(int i) => float.Parse(word[i], CultureInfo.InvariantCulture);
        switch (word.FirstOrDefault())
        {
            case "wait":
                for (int frames = (int)Math.Round(Number(1) / Engine.FrameTime); frames > 0 && !Engine.QuitRequested; frames--)
                    Engine.Frame();
                break;
            case "mouse": Input.mousePosition = new Vector3(Number(1), Number(2), 0); break;
            case "press": Input.held.Add(Enum.Parse<KeyCode>(word[1])); break;
            case "release": Input.held.Remove(Enum.Parse<KeyCode>(word[1])); break;
            case "touch":
                Input.touches[0].position = new Vector2(Number(1), Number(2));
                Input.touchCount = 1;
                break;
            case "untouch": Input.touchCount = 0; break;
            case "click":
                if (Buttons.TryGetValue(word[1], out var b) && b.button.activeInHierarchy) b.onClick();
                else Console.WriteLine("no button " + word[1] + " is shown");
                break;
            case "load": Engine.Load(int.Parse(word[1])); break;
            case "show": Show(); break;
            case null: break;
            default: Console.WriteLine("unknown command: " + line); break;
        }
    }

    /// <summary>Prints the screen: each shown object, where it is and what it shows.</summary>
    static void Show()
    {
        Console.WriteLine($"timeScale {Time.timeScale} volume {AudioListener.volume}");
        foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
            Console.WriteLine(o.name + " " + o.transform.position + string.Concat(o.GetComponents<Component>().Select(Describe)));
    }

    static string Describe(Component c) => c switch
    {
        Text t => $" \"{t.text}\"",
        SpriteRenderer s when s.color != new Color(1, 1, 1, 1) => " color " + s.color,
        Renderer r when r.material.ToString() != "" => " " + r.material,
        AudioSource a => " pitch " + a.pitch,
        Rigidbody2D b when b.velocity.x != 0 || b.velocity.y != 0 => " velocity " + b.velocity,
        Rigidbody b => " spin " + b.angularVelocity,
        ParticleSystem p => p.isPlaying ? " playing" : " stopped",
        _ => "",
    };
}

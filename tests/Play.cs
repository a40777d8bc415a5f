using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the example's scene 0 with empty prefs and the game's statics cleared, and
/// plays through the host's commands.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        AllScoreScript.Score = 0;
        MainFighterScript.BoostedEngine = MainFighterScript.RocketExploded = MainFighterScript.RocketEnemyTouched = MainFighterScript.ReinforcementReady = false;
        Input.held.Clear();
        Input.touchCount = 0;
        Application.platform = RuntimePlatform.LinuxPlayer;
        Engine.QuitRequested = false;
        Host.Start();
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected static string Do(params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (var command in commands) Host.Do(command);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static bool Shown(string name) => GameObject.Find(name) != null;
    protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
    protected static int Count(string name) => Engine.Objects.Count(o => o.name == name);
    protected static GameObject Jet => GameObject.Find("Jet");

    /// <summary>Puts a copy of the named prefab (or prefab part) at a place, as a spawner would.</summary>
    protected static GameObject Spawn(string prefab, float x, float y)
        => UnityEngine.Object.Instantiate(Engine.Objects.First(o => o.name == prefab && !o.activeInHierarchy), new Vector3(x, y, 0), Quaternion.identity);
}

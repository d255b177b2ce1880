// The example host: does the engine's part for the game's scripts. It builds the scenes they load,
// loads the first one, then reads one command a line, runs a frame and prints one status line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;
using admob;

/// <summary>
/// Holds the scripts of the GamePlay scene built last and answers each console command by pressing
/// a button, setting shared state or waiting, then advancing Engine frames.
/// </summary>
public static class Program
{
    // A power of two, so that frames add up to whole seconds exactly.
    public const double FrameLength = 0.125;
    // The scripts of the last GamePlay scene built.
    public static GamePlayHandler GamePlay;
    /// <summary>
    /// This is the second script added next to GamePlay on the same object. Each GamePlay build
    /// replaces it.
    /// </summary>
    public static CarScriptHandler CarHandler;

    /// <summary>
    /// Each lambda reads GamePlay or CarHandler when it is pressed, not when the table is built, so
    /// it reaches the scene built most recently. Run presses these only while the GamePlay scene is
    /// loaded.
    /// </summary>
    static readonly Dictionary<string, Action> Buttons = new Dictionary<string, Action>
    {
        ["pause"] = () => GamePlay.onPauseGame(),
        ["resume"] = () => GamePlay.OnResume(),
        ["quit"] = () => GamePlay.OnClickQuit(),
        ["cancel"] = () => GamePlay.OnCancelQuit(),
        ["exit"] = () => GamePlay.Quit(),
        ["camera"] = () => GamePlay.OnCameraButtonClick(),
        ["handle"] = () => GamePlay.OnChanageHandle(),
        ["music"] = () => GamePlay.OnMusicPress(),
        ["next"] = () => GamePlay.OnClickNextLevel(),
        ["restart"] = () => GamePlay.onRestart(),
        ["home"] = () => GamePlay.onHome(),
        ["watch"] = () => CarHandler.OnWatch(),
    };

    public static void RegisterScenes()
    {
        // Engine.Load calls Awake and then Start on this one object right after building it.
        Engine.RegisterScene("Loading", () => new GameObject("LoadingScreen").AddComponent<LoadingScript>());
        Engine.RegisterScene("Menu", () => { });
        Engine.RegisterScene("GamePlay", BuildGamePlay);
    }

    static void BuildGamePlay()
    {
        // The five cars, Car0 to Car4, and the twenty levels, Level1 to Level20, start inactive,
        // so a script has to switch on the chosen one. Find and FindGameObjectWithTag skip
        // inactive objects, so the "Car" tag finds only an active car.
        var cars = Enumerable.Range(0, 5).Select(i => Inactive("Car" + i)).ToArray();
        foreach (var car in cars)
            car.tag = "Car";
        var levels = Enumerable.Range(1, 20).Select(i => Inactive("Level" + i)).ToArray();
        // CarPosition i sits at x = i*100, so Level5's start is CarPosition5 at (500, 0, 0), which
        // is index 4 of starts.
        var starts = Enumerable.Range(1, 20).Select(i => Placed("CarPosition" + i, i * 100, 0, 0).transform).ToArray();
        // The first checkpoint has no number and the rest are CheckPoint1 to CheckPoint24.
        // Checkpoint i sits at (i*40, 0, 5) with yaw i*14; for example, CheckPoint11 is at (440,
        // 0, 5) facing 154 degrees.
        for (int i = 0; i < 25; i++)
            Placed(i == 0 ? "CheckPoint" : "CheckPoint" + i, i * 40, 5, i * 14);
        // The object is active, so Engine's Awake, Start and Update calls reach both handlers.
        var handlers = new GameObject("GamePlayHandler");
        GamePlay = handlers.AddComponent<GamePlayHandler>();
        GamePlay.Cars = cars;
        GamePlay.Levels = levels;
        GamePlay.CarPosition = starts;
        GamePlay.MenuPanel = Inactive("MenuPanel");
        GamePlay.QuitPanel = Inactive("QuitPanel");
        GamePlay.ViewCamera = Inactive("ViewCamera");
        GamePlay.HandleButton = new GameObject("HandleButton").AddComponent<Button>();
        // Status tells sprites apart only by name, so each sprite carries one.
        GamePlay.ButtonImage = new[] { new Sprite { name = "wheel-off" }, new Sprite { name = "wheel-on" } };
        GamePlay.MusicBtn = new GameObject("MusicBtn").AddComponent<Button>();
        GamePlay.musicImage = new[] { new Sprite { name = "music-on" }, new Sprite { name = "music-off" } };
        CarHandler = handlers.AddComponent<CarScriptHandler>();
        CarHandler.LevelFaildPanel = Inactive("LevelFaildPanel");
        CarHandler.LoseCamera = Inactive("LoseCamera");
        CarHandler.resetButton = Inactive("resetButton");
    }

    static GameObject Inactive(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    static GameObject Placed(string name, float x, float z, float yaw)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, 0, z);
        gameObject.transform.rotation = Quaternion.Euler(0, yaw, 0);
        return gameObject;
    }

    // The turn about the vertical axis in degrees, 0 to 360.
    static double Yaw(Quaternion q)
    {
        // This gives the turn about the y axis from the quaternion. Euler(0, -90, 0) gives -90
        // here, and (-90 + 360) % 360 makes it 270. Rounding to two places hides float noise.
        double yaw = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y)) * 180 / Math.PI;
        return Math.Round((yaw + 360) % 360, 2);
    }

    public static void Main(string[] args)
    {
        RegisterScenes();
        string first = "Loading";
        foreach (var arg in args)
        {
            // An argument of the form key=value sets an int pref before the first load, such as
            // Level=5; int.Parse throws if the value is not a number. Any other argument names the
            // first scene, and the last such argument wins.
            var pair = arg.Split('=');
            if (pair.Length == 2)
                PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
            else
                first = arg;
        }
        Engine.LoadFirstScene(first);
        Console.WriteLine(Status());
        string line;
        // The loop ends at end of input or once a script calls Application.Quit.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // A blank line prints nothing and runs no frame.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0)
                Console.WriteLine(Run(words) ?? Status());
        }
    }

    // Runs one command and its frames; returns the one line that answers a command not run, or null.
    static string Run(string[] words)
    {
        string word = words[0];
        double seconds = FrameLength;
        if (Buttons.TryGetValue(word, out var press))
        {
            // A button pressed outside GamePlay is refused, and no frame runs.
            if (Engine.SceneName != "GamePlay")
                return $"no {word} button in the {Engine.SceneName} scene";
            try
            {
                press();
            }
            catch (Exception e)
            {
                // The exception is printed, and the command's frames still run.
                Console.WriteLine($"{e.GetType().Name} in {word}: {e.Message}");
            }
        }
        else if (word == "checkpoint" && words.Length == 2 && int.TryParse(words[1], out var counter))
            CarScript.counter = counter;
        else if (word == "reward")
            AdsInstial.AdShow = true;
        else if (word == "wait" && words.Length == 2 && double.TryParse(words[1], out seconds) && seconds > 0) { }
        else
            return $"unknown command: {string.Join(" ", words)}";
        // Whole frames run first, then a shorter last one, so wait 0.3 runs 0.125, 0.125 and 0.05.
        // Engine scales each one by Time.timeScale.
        for (double t = 0; t < seconds; t += FrameLength)
            Engine.Frame(Math.Min(FrameLength, seconds - t));
        return null;
    }

    /// <summary>
    /// An empty sequence prints as none.
    /// </summary>
    static string Names(IEnumerable<string> names) => names.Any() ? string.Join(",", names) : "none";

    public static string Status()
    {
        string status = $"[{Engine.SceneName}] timeScale {Time.timeScale} volume {AudioListener.volume}";
        if (Engine.SceneName == "GamePlay")
        {
            // When no level is active, such as for Level 21, level is null and prints none.
            var car = GamePlay.Cars.FirstOrDefault(c => c.activeSelf);
            var level = GamePlay.Levels.FirstOrDefault(l => l.activeSelf);
            status += $" | car {car?.name ?? "none"} level {level?.name ?? "none"}";
            if (car != null)
            {
                var p = car.transform.position;
                status += $" at ({p.x}, {p.y}, {p.z}) yaw {Yaw(car.transform.rotation)}";
            }
            // Only the active ones are listed by name.
            var shown = new[] { GamePlay.MenuPanel, GamePlay.QuitPanel, GamePlay.ViewCamera, CarHandler.LevelFaildPanel, CarHandler.LoseCamera, CarHandler.resetButton };
            status += $" | on: {Names(shown.Where(o => o.activeSelf).Select(o => o.name))}"
                + $" | handle {GamePlay.HandleButton.image.sprite?.name} music {GamePlay.MusicBtn.image.sprite?.name}";
        }
        return status + $" | wheel steering {RCC_Settings.instance.useSteeringWheelForSteering} accelerometer {RCC_Settings.instance.useAccelerometerForSteering}"
            + $" | banners: {Names(Admob.Instance().Banners)} | interstitials: unity {Advertisement.Shown} heyzap {HZInterstitialAd.Shown}"
            + $" | checkpoint {CarScript.counter}";
    }
}

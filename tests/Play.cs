using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: an empty engine, a fresh save folder and a seeded Random, the host's commands, and
/// a failure if a script threw.
/// </summary>
public abstract class Play : IDisposable
{
    protected readonly string saveFolder = Path.Combine(Path.GetTempPath(), "runner-tests-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter output = new StringWriter();
    protected Host host;

    protected Play()
    {
        Engine.Reset();
        Directory.CreateDirectory(saveFolder);
        Application.persistentDataPath = saveFolder;
        UnityEngine.Random.InitState(7);
    }

    public void Dispose()
    {
        int exceptions = Engine.Exceptions;
        Engine.Reset();
        Directory.Delete(saveFolder, true);
        Assert.Equal(0, exceptions);
    }

    /// <summary>Starts the host: Intro, then Camp after the intro's 3 s.</summary>
    protected string Boot()
    {
        host = new Host(output);
        host.Start();
        return Do("wait 3.5");
    }

    /// <summary>Boots, launches a run, closes the tutorial and waits until the runner is ready.</summary>
    protected void StartRun()
    {
        Boot();
        Launch();
    }

    /// <summary>From the camp: launches a run, closes the tutorial and waits until the runner is ready.</summary>
    protected void Launch()
    {
        Do("tap LaunchRun", "tap TutorialOff", "wait 1.2");
        Assert.True(Player.readyToStart);
    }

    /// <summary>Quits the game, checking that no script threw, and starts it again on the same save.</summary>
    protected string Restart()
    {
        Assert.Equal(0, Engine.Exceptions);
        Engine.Reset();
        Application.persistentDataPath = saveFolder;
        return Boot();
    }

    protected string SaveFile => File.ReadAllText(Path.Combine(saveFolder, "SaveGame.dat"));

    /// <summary>Carries out host commands; returns what they printed.</summary>
    protected string Do(params string[] commands)
    {
        int start = output.ToString().Length;
        foreach (string command in commands) host.Execute(command);
        return output.ToString().Substring(start);
    }

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static DataManager Data => Find<DataManager>("DataManager");
    protected static GameManager Game => Find<GameManager>("GameManager");
    protected static PlayerManager Player => Find<PlayerManager>("Player");
    protected static CampManager Camp => Find<CampManager>("CampManager");

    /// <summary>Changes the profile, then refreshes the camp screen as the camp's handlers do.</summary>
    protected static void Set(Action<DataManager> change)
    {
        change(Data);
        Camp.UpdateDataCamp();
    }

    /// <summary>A tagged object with a 1.5 x 2 x 1 box standing on the road at (x, z).</summary>
    protected static GameObject Place(string tag, float x, float z, int layer = 0, GameObject parent = null)
    {
        GameObject go = Scenes.Make(tag, parent, true, tag, layer, new Vector3(x, 0, z));
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.center = new Vector3(0, 1, 0);
        box.size = new Vector3(1.5f, 2, 1);
        return go;
    }
}

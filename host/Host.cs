/*
 * Turns text commands into engine calls and prints what the player would see. The constructor
 * registers the scene builders and hooks SceneLoaded, so every load prints its name and sets
 * `loaded`. Start loads Intro. Execute splits each line into a command word and the rest. Taps,
 * slides and swipes act on active UI or on touch input and then step frames through Frame. Frame
 * plays a second frame when the first one loaded a scene. Objects are found by their full
 * hierarchy path or by any ending of it after a slash.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: builds the scenes, plays frames at 60 a second and takes the player's commands.
/// </summary>
public class Host
{
    readonly TextWriter output;
    /// <summary>
    /// Cleared by Frame before each step and set by the SceneLoaded handler, so afterwards it tells
    /// whether that step loaded a scene.
    /// </summary>
    bool loaded;

    public Host(TextWriter output)
    {
        this.output = output;
        // Must come before Start, since Engine.Load of a name with no builder only prints a
        // message and returns.
        Scenes.Register();
        Engine.SceneLoaded += name =>
        {
            output.WriteLine("scene " + name);
            loaded = true;
        };
    }

    public void Start() => Engine.Load("Intro");

    /// <summary>Carries out one command; false once it is "quit".</summary>
    public bool Execute(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        // The argument is everything after the command word, or empty when there is none.
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words.Length > 0 ? words[0] : "")
        {
            case "": break;
            case "tap": Tap(argument); break;
            case "slide": Slide(argument); break;
            case "swipe": Swipe(argument); break;
            // Play rounds seconds × 60 to whole frames, so "wait 0.5" plays 30 frames.
            case "wait": Engine.Play(float.Parse(argument, CultureInfo.InvariantCulture)); break;
            case "pause":
                // Leaving and returning back to back, with no frame in between, so scripts see
                // OnApplicationPause(true) and then (false).
                Engine.ApplicationPause(true);
                Engine.ApplicationPause(false);
                break;
            case "show":
                if (argument == "") Show();
                else ShowObject(argument);
                break;
            case "quit": return false;
            default: output.WriteLine("unknown command: " + line.Trim()); break;
        }
        return true;
    }

    void Tap(string name)
    {
        Button button = Active<Button>(name);
        if (button == null) output.WriteLine("no button " + name);
        else if (!button.interactable) output.WriteLine(name + " is locked");
        else
        {
            // Going through Engine.Run means an exception in a listener is printed and counted
            // instead of leaving Execute.
            Engine.Run(button.onClick.Invoke);
            Frame();
        }
    }

    void Slide(string argument)
    {
        string[] words = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Needs exactly a name and a value, as in "slide volume 0.5"; any other shape is reported
        // as no slider.
        Slider slider = words.Length == 2 ? Active<Slider>(words[0]) : null;
        if (slider == null) output.WriteLine("no slider " + argument);
        else
        {
            Engine.Run(() => slider.value = float.Parse(words[1], CultureInfo.InvariantCulture));
            Frame();
        }
    }

    /// <summary>A touch drag over three frames: down, moved 200 pixels, up.</summary>
    void Swipe(string direction)
    {
        Vector2 move = direction switch
        {
            "left" => new Vector2(-200, 0),
            "right" => new Vector2(200, 0),
            "up" => new Vector2(0, 200),
            "down" => new Vector2(0, -200),
            _ => Vector2.zero,
        };
        if (move.magnitude == 0)
        {
            output.WriteLine("swipe left, right, up or down");
            return;
        }
        Drag(move);
    }

    /// <summary>A touch from the screen's middle, moved by move, over three frames.</summary>
    public void Drag(Vector2 move)
    {
        var start = new Vector2(540, 960);
        // One touch per frame; Moved and Ended share the end point, so the drag covers the full
        // move before release.
        foreach (var (position, phase) in new[] { (start, TouchPhase.Began), (start + move, TouchPhase.Moved), (start + move, TouchPhase.Ended) })
        {
            Input.touches = new[] { new Touch { position = position, phase = phase } };
            Frame();
        }
        // Cleared so that later frames see no touch.
        Input.touches = new Touch[0];
    }

    /// <summary>Plays a frame, and the first frame of a scene that it loads, as the player sees no scene before that.</summary>
    void Frame()
    {
        loaded = false;
        Engine.Step();
        // Engine.Step loads a pending scene only at its end, so the new scene's Start and Update
        // run only on this second step.
        if (loaded) Engine.Step();
    }

    void Show()
    {
        // Hierarchy yields each parent before its children, so lines follow the tree order;
        // objects that are not active in the hierarchy are skipped.
        foreach (GameObject go in Engine.Hierarchy().Where(o => o.activeInHierarchy))
        {
            if (go.GetComponent<Text>() is Text text) output.WriteLine(PathOf(go) + ": " + text.text);
            if (go.GetComponent<Button>() is Button button) output.WriteLine(PathOf(go) + ": " + (button.interactable ? "ready" : "locked"));
            // Shows value/max with up to two decimals, as "0.5/1" or "3/10".
            if (go.GetComponent<Slider>() is Slider slider) output.WriteLine(PathOf(go) + ": " + Number(slider.value) + "/" + Number(slider.maxValue));
        }
    }

    void ShowObject(string name)
    {
        // Unlike Active, this also finds inactive objects, so it can report them as inactive.
        GameObject go = Engine.Hierarchy().FirstOrDefault(o => Matches(o, name));
        if (go == null) output.WriteLine("no object " + name);
        else output.WriteLine(PathOf(go) + ": " + go.transform.position + (go.activeInHierarchy ? " active" : " inactive"));
    }

    /// <summary>The first active object with that name or path that has a T.</summary>
    public static T Active<T>(string name) where T : Component =>
        Engine.Hierarchy().Where(o => o.activeInHierarchy && Matches(o, name)).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    /// <summary>
    /// "boxWindow/boxTitle" matches "CampManager/boxWindow/boxTitle". The slash stops "Close" from
    /// matching an object named "xClose", while a bare name matches at any depth, and the first
    /// match in hierarchy order wins.
    /// </summary>
    static bool Matches(GameObject go, string name) => PathOf(go) == name || PathOf(go).EndsWith("/" + name);

    public static string PathOf(GameObject go) =>
        go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;

    static string Number(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);
}

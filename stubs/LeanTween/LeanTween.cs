// Replacement for LeanTween, the tweening library, which no package registry serves: the calls the game
// makes, each really moving its object frame by frame in scaled game time. A hidden component kept across
// scene loads drives the tweens.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only linear and punch exist in this stub; LeanTween's own enum has many more ease types, such as
/// easeInQuad and easeOutQuad.
/// </summary>
public enum LeanTweenType { linear, punch }

/// <summary>
/// This stub's LTDescr offers only setEase, while LeanTween's LTDescr also has setters such as
/// setDelay and setOnComplete.
/// </summary>
public class LTDescr
{
    internal float duration, elapsed;
    internal LeanTweenType ease = LeanTweenType.linear;
    internal Func<Vector3> read;
    internal Action<Vector3> write;
    internal Vector3 from, to;
    internal Vector3[] path;
    internal bool[] axes;

    public LTDescr setEase(LeanTweenType easeType)
    {
        ease = easeType;
        return this;
    }

    /// <summary>Moves the tween on by seconds; true once it has ended.</summary>
    internal bool Step(float seconds)
    {
        elapsed += seconds;
        float t = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
        Vector3 value;
        if (ease == LeanTweenType.punch)
            value = from + (to - from) * (t >= 1 ? 0 : (float)(Math.Sin(3 * Math.PI * t) * (1 - t)));
        else if (path != null)
            value = Spline(t);
        else
            value = from + (to - from) * t;
        Vector3 current = read();
        write(new Vector3(axes[0] ? value.x : current.x, axes[1] ? value.y : current.y, axes[2] ? value.z : current.z));
        return t >= 1;
    }

    /// <summary>Catmull-Rom through path[1] .. path[n-2], with the first and last points as control points.</summary>
    Vector3 Spline(float t)
    {
        int segments = path.Length - 3;
        if (t >= 1) return path[path.Length - 2];
        int i = Math.Min((int)(t * segments), segments - 1);
        float u = t * segments - i;
        Vector3 p0 = path[i], p1 = path[i + 1], p2 = path[i + 2], p3 = path[i + 3];
        return (p1 * 2 + (p2 - p0) * u + (p0 * 2 - p1 * 5 + p2 * 4 - p3) * (u * u) + (p1 * 3 - p0 - p2 * 3 + p3) * (u * u * u)) * 0.5f;
    }
}

public static class LeanTween
{
    static LeanTweenDriver driver;

    public static LTDescr move(GameObject gameObject, Vector3 to, float time) =>
        Add(Position(gameObject, to, time, true, true, true));

    public static LTDescr moveX(GameObject gameObject, float to, float time) =>
        Add(Position(gameObject, new Vector3(to, 0, 0), time, true, false, false));

    public static LTDescr moveY(GameObject gameObject, float to, float time) =>
        Add(Position(gameObject, new Vector3(0, to, 0), time, false, true, false));

    public static LTDescr moveSpline(GameObject gameObject, Vector3[] to, float time)
    {
        LTDescr tween = Position(gameObject, to[to.Length - 2], time, true, true, true);
        tween.path = to;
        return Add(tween);
    }

    /// <summary>Turns the y angle to the given degrees, keeping the other two.</summary>
    public static LTDescr rotateY(GameObject gameObject, float to, float time)
    {
        Transform t = gameObject.transform;
        return Add(new LTDescr
        {
            duration = time, axes = new[] { false, true, false },
            from = t.rotation.eulerAngles, to = new Vector3(0, to, 0),
            read = () => t.rotation.eulerAngles,
            write = e => t.rotation = Quaternion.Euler(e),
        });
    }

    static LTDescr Position(GameObject gameObject, Vector3 to, float time, bool x, bool y, bool z)
    {
        Transform t = gameObject.transform;
        return new LTDescr
        {
            duration = time, axes = new[] { x, y, z }, from = t.position, to = to,
            read = () => t.position,
            write = p => t.position = p,
        };
    }

    static LTDescr Add(LTDescr tween)
    {
        if (driver == null || !driver.gameObject.activeInHierarchy)
        {
            var host = new GameObject("~LeanTween");
            UnityEngine.Object.DontDestroyOnLoad(host);
            driver = host.AddComponent<LeanTweenDriver>();
        }
        driver.tweens.Add(tween);
        return tween;
    }
}

class LeanTweenDriver : MonoBehaviour
{
    internal readonly List<LTDescr> tweens = new List<LTDescr>();

    void Update()
    {
        foreach (LTDescr tween in tweens.ToArray())
            if (tween.Step(Time.deltaTime)) tweens.Remove(tween);
    }
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: an empty engine, a fresh save folder and a seeded Random; a test fails if a
/// script threw.
/// </summary>
public abstract class Play : IDisposable
{
    protected readonly string saveFolder = Path.Combine(Path.GetTempPath(), "runner-tests-" + Guid.NewGuid().ToString("N"));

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
}

using System;

/// <summary>Loads Intro and plays the game, reading one command a line until the input ends or "quit".</summary>
public static class Program
{
    public static void Main()
    {
        var host = new Host(Console.Out);
        host.Start();
        string line;
        while ((line = Console.ReadLine()) != null && host.Execute(line)) { }
    }
}

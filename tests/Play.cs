using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh through the start's command runner; the engine is static.
public abstract class Play
{
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        Host.Start();
    }

    // Runs the commands and returns what they printed.
    protected string Run(params string[] lines)
    {
        int from = output.GetStringBuilder().Length;
        foreach (var line in lines)
            Host.Run(line);
        return output.ToString().Substring(from);
    }

    protected static GameObject Named(string name)
    {
        return Engine.Named(name);
    }

    protected static T Get<T>(string name) where T : Component
    {
        return Engine.Named(name).GetComponent<T>();
    }
}

using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine and a new player, with the example's scene built and its
/// first frames run, and drives it with the example's own commands.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        // The item table is cached for the process; a new player starts in English.
        ItemConfig.InitConfigs();
        Program.Start();
    }

    protected void Run(params string[] lines)
    {
        for (int i = 0; i < lines.Length; i++)
        {
            Program.Run(lines[i]);
        }
    }

    /// <summary>
    /// Runs the lines and returns what they printed to stdout and stderr.
    /// </summary>
    protected string Output(params string[] lines)
    {
        var oldOut = Console.Out;
        var oldError = Console.Error;
        var writer = new StringWriter();
        Console.SetOut(writer);
        Console.SetError(writer);
        try
        {
            Run(lines);
        }
        finally
        {
            Console.SetOut(oldOut);
            Console.SetError(oldError);
        }
        return writer.ToString();
    }

    protected bool Showing(string screen)
    {
        return Program.IsShowing(screen);
    }

    protected GameObject Find(string path)
    {
        var parts = path.Split(new[] { '/' }, 2);
        return Program.FindPath(Program.Screen(parts[0]).transform, parts[1]).gameObject;
    }

    protected string Text(string path)
    {
        return Find(path).GetComponent<Text>().text;
    }

    protected bool Active(string path)
    {
        return Find(path).activeInHierarchy;
    }
}

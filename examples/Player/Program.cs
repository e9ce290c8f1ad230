// The host's part (what the Unity player does): builds the first scene, runs frames about 60 times a second and
// executes the commands read from standard input, one a line, on the frame thread.
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

internal static class Program
{
    private static void Main(string[] args)
    {
        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
                lines.Add(line);
            lines.CompleteAdding();
        });
        reader.IsBackground = true;

        GameObject startScene = new GameObject("StartScene");
        startScene.AddComponent<global::Main>();
        reader.Start();

        while (true)
        {
            Commands.RunFrame();
            string line;
            while (lines.TryTake(out line))
            {
                if (!Commands.Execute(line))
                    Commands.Quit();
            }
            if (lines.IsCompleted)
                Commands.Quit();
        }
    }
}

using System;
using UnityEngine;

/// <summary>
/// Starts the game on scene 0 and reads one command a line from standard input until quit or
/// the end of input; see README.md for the commands.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Debug.log = Console.Error;
        Host.Start();
        Console.WriteLine("scene 0 (menu). Commands: load N, click PATH, press PATH|X Y, move PATH|X Y, release, drag FROM TO, call Component.Method [arg], key NAME [seconds], pinch PIXELS, wait SECONDS, show [PATH], quit");
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            string output = Host.Run(line);
            if (output != "") Console.WriteLine(output.TrimEnd('\n'));
        }
        PlayerPrefs.Save();
    }
}

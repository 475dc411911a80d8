using System;
using System.IO;
using System.Linq;
using UnityEngine;

// Runs the program on typed commands, from a saved progress, and gives back what it printed.
static class Session
{
    // States: the words of each state line, the first at the menu's start, or once the level given is loaded from it.
    public static (string[] Printed, string[][] States) Run(int levels_cleared, int level, params string[] commands)
    {
        var start=level==0 ? new string[0]
            : Enumerable.Repeat("click Next", (level-1)/5).Prepend("click Play").Append("click Level_"+level).Append("wait 5.1").ToArray();
        PlayerPrefs.SetInt("LevelsCleared", levels_cleared);
        Time.timeScale=1;
        Engine.Quitting=false;
        var output=new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", start.Concat(commands))));
        Console.SetOut(output);
        Host.Main();
        var printed=output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        return (printed, printed.Where(l=>l.StartsWith("scene ")).Skip(start.Length).Select(Words).ToArray());
    }

    // "scene 1 | A B | LevelsCleared 2 | volume 1 | timeScale 1" gives "scene 1", "A", "B", "LevelsCleared 2", ...
    static string[] Words(string line)
    {
        var parts=line.Split(" | ");
        return parts[1].Split(' ').Concat(parts.Where((part, i)=>i!=1)).ToArray();
    }

    // Aims at bottles 1 to n of the level, firing at each.
    public static string[] Shoot(int n, params string[] then)
    {
        return Enumerable.Range(1, n).SelectMany(b=>new[]{"aim "+b, "fire"}).Concat(then).ToArray();
    }
}

using System;
using System.Globalization;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The start: spawns the spline object and loads scene 178, then runs the commands read from
    /// standard input, one a line, and prints each result.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var spline = Host.SpawnSplineManager();
            var scene = Host.LoadScene178();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                var argument = words.Length > 1 ? words[1] : "";
                switch (words[0])
                {
                    case "position":
                        Console.WriteLine(spline.GetPositionOnPath(Value(argument)));
                        break;
                    case "rotation":
                        Console.WriteLine(spline.GetRotationOnPath(Value(argument)));
                        break;
                    case "camera":
                        Console.WriteLine(spline.GetRotationOnPathForCamera(Value(argument)));
                        break;
                    case "wait":
                        World.Run(float.Parse(argument, CultureInfo.InvariantCulture));
                        break;
                    case "click":
                        scene.Get(int.Parse(argument)).Click(int.Parse(words[2]));
                        break;
                    case "draw":
                        Console.WriteLine($"{GL.Lines.Count} lines");
                        foreach (var drawn in GL.Lines) Console.WriteLine($"  {drawn.From} - {drawn.To} {drawn.Color}");
                        break;
                    default:
                        Console.WriteLine("commands: position V, rotation V, camera V, wait S, draw, click ID INDEX");
                        break;
                }
            }
        }

        // A number where the text parses as one, else the text itself, as a logic block could pass.
        private static object Value(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : text;
        }
    }
}

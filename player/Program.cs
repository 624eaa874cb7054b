// The start: does the Unity player's part and no more. It puts the first scene's Launcher object
// in place, runs the frame loop in real time, and reads typed commands on standard input, the
// host's part of a touch screen:
//   list                 the open windows with their texts, input fields, toggles and buttons
//   click PATH           click an object (a Button, a pointer handler, or a tile for the next raycast)
//   press PATH           put a finger on an object and hold it (pointer down), e.g. press-to-talk
//   release PATH         lift the finger (pointer up, then click)
//   type PATH TEXT       type TEXT into an InputField
//   toggle PATH on|off   set a Toggle
//   slide PATH VALUE     set a Slider (0 to 1)
//   wait SECONDS         let the game run before the next command
//   quit                 end the program (so does the end of standard input)
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

static class Program
{
    static int Main()
    {
        new GameObject("Launcher").AddComponent<Launcher>();
        new Thread(ReadCommands) { IsBackground = true }.Start();
        EngineHost.Run();
        return 0;
    }

    static void ReadCommands()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            string rest = words.Length > 1 ? words[1] : "";
            if (words[0] == "wait")
            {
                Thread.Sleep(TimeSpan.FromSeconds(double.Parse(rest, CultureInfo.InvariantCulture)));
                continue;
            }
            EngineHost.Post(() => Execute(words[0], rest));
        }
        EngineHost.Post(Application.Quit);
    }

    static void Execute(string command, string rest)
    {
        string[] args = rest.Split(' ', 2);
        bool found;
        switch (command)
        {
            case "list": Console.WriteLine(EngineHost.Describe()); return;
            case "click": found = EngineHost.Click(rest); break;
            case "press": found = EngineHost.Press(rest); break;
            case "release": found = EngineHost.Release(rest); break;
            case "type": found = EngineHost.Type(args[0], args.Length > 1 ? args[1] : ""); break;
            case "toggle": found = EngineHost.SetToggle(args[0], args.Length > 1 && args[1] == "on"); break;
            case "slide": found = EngineHost.SetSlider(args[0], args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 0f); break;
            case "quit": Application.Quit(); return;
            default: Console.WriteLine("unknown command: " + command); return;
        }
        Console.WriteLine(found ? "ok" : "not found: " + args[0]);
    }
}

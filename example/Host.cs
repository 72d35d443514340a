using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's commands: click Script.Method, key Name, look dx dy, wait seconds, show.
/// </summary>
public static class Host
{
    public static void Start()
    {
        Scenes.Register();
        Engine.Load(0);
    }

    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "click":
                Click(words[1]);
                Engine.Frame();
                break;
            case "key":
                Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
                Engine.Frame();
                break;
            case "look":
                Engine.Look(Number(words[1]), Number(words[2]));
                Engine.Frame();
                break;
            case "wait":
                Engine.Run(Number(words[1]));
                break;
            case "show":
                foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
                {
                    Text text = o.GetComponent<Text>();
                    Console.WriteLine(o.name + " " + o.transform.position + (text == null ? "" : " = " + text.text));
                }
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
    }

    /// <summary>A button press: the named public method of the script's instance in the loaded scene.</summary>
    static void Click(string target)
    {
        string[] parts = target.Split('.');
        Type type = typeof(KillCounter).Assembly.GetType(parts[0]);
        Component script = type == null ? null : Engine.Objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        System.Reflection.MethodInfo method = type == null || parts.Length < 2 ? null : type.GetMethod(parts[1], Type.EmptyTypes);
        if (script == null || method == null) Console.WriteLine("Nothing to click: " + target);
        else method.Invoke(script, null);
    }

    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }
}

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
        Engine.Frame();
    }

    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "click" when words.Length == 2:
                Click(words[1]);
                Engine.Frame();
                break;
            case "key" when words.Length == 2 && Enum.GetNames<KeyCode>().Contains(words[1]):
                Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
                Engine.Frame();
                break;
            case "look" when words.Length == 3 && Number(words[1], out float dx) && Number(words[2], out float dy):
                Engine.Look(dx, dy);
                Engine.Frame();
                break;
            case "wait" when words.Length == 2 && Number(words[1], out float seconds):
                Engine.Run(seconds);
                break;
            case "show":
                foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
                {
                    Text text = o.GetComponent<Text>();
                    Image image = o.GetComponent<Image>();
                    Camera camera = o.GetComponent<Camera>();
                    string shown = text != null ? " = " + text.text
                        : image != null && image.sprite != null ? " = " + image.sprite.name
                        : camera != null ? " fov " + camera.fieldOfView.ToString("0.#", CultureInfo.InvariantCulture) : "";
                    Console.WriteLine(o.name + " " + o.transform.position + shown);
                }
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
        // A level loaded at the end of the last frame plays its first frame before the next command.
        if (!Engine.SceneStarted) Engine.Frame();
    }

    /// <summary>
    /// A button press: the named public method of the script's instance in the loaded scene,
    /// unless the scene presses it through a button that is hidden or not interactable.
    /// </summary>
    static void Click(string target)
    {
        string[] parts = target.Split('.');
        Type type = typeof(KillCounter).Assembly.GetType(parts[0]);
        Component script = type == null ? null : Engine.Objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        System.Reflection.MethodInfo method = type == null || parts.Length < 2 ? null : type.GetMethod(parts[1], Type.EmptyTypes);
        GameObject button = Scenes.ButtonFor(target);
        if (script == null || method == null) Console.WriteLine("Nothing to click: " + target);
        else if (button != null && !(button.activeInHierarchy && button.GetComponent<Button>().interactable)) Console.WriteLine("Can't press " + button.name + ": it is hidden or not interactable");
        else method.Invoke(script, null);
    }

    static bool Number(string word, out float value) { return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value); }
}

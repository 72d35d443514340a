using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps static state and the engine has one loaded scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as a player does: through the example's scenes and commands.</summary>
public static class Play
{
    /// <summary>Every static field of the game, the engine and the host, with its value before any run.</summary>
    static readonly Dictionary<FieldInfo, object> firstValues = typeof(KillCounter).Assembly.GetTypes().Concat(typeof(Host).Assembly.GetTypes())
        .Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .ToDictionary(f => f, f => f.GetValue(null));

    /// <summary>
    /// A fresh run of the program with the given saved preferences, on its menu. Static values
    /// go back to their first values; the engine's collections are emptied by its level load.
    /// </summary>
    public static void Start(params string[] savedPrefs)
    {
        foreach (var field in firstValues)
        {
            if (field.Value == null || field.Value is string || field.Value.GetType().IsValueType) field.Key.SetValue(null, field.Value);
        }
        Engine.PrefsPath = Path.GetTempFileName();
        File.WriteAllLines(Engine.PrefsPath, savedPrefs);
        Host.Start();
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands) Host.Command(command);
    }

    /// <summary>Picks a wave and the sniper on the menu and plays into the game past the help; returns what that printed.</summary>
    public static string StartWave(int wave, params string[] savedPrefs)
    {
        Start(savedPrefs.Length > 0 ? savedPrefs : new[] { "FirstTime1=1", "Help=1", "WaveNo=" + wave });
        return Output("click MenuGUI.Play", "click MenuGUI.WaveMode", "click LevelButtons.Wave" + wave, "click LevelButtons.Sniper", "click LevelButtons.LoadWaves", "wait 0.1");
    }

    public static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name); }

    public static bool Shown(string name) { return Find(name) != null && Find(name).activeInHierarchy; }

    public static T Script<T>() where T : Component
    {
        return Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    /// <summary>Turns the view onto the target with the look axes, as the player does.</summary>
    public static void Aim(GameObject target)
    {
        Transform view = Camera.main.transform;
        Vector3 d = target.transform.position - view.position;
        double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI - view.rotation.eulerAngles.y;
        double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI - view.rotation.eulerAngles.x;
        yaw = (yaw % 360 + 540) % 360 - 180;
        FPSController look = Script<FPSController>();
        Do(FormattableString.Invariant($"look {yaw / look.sensitivityX} {-pitch / look.sensitivityY}"));
    }

    /// <summary>Aims at the target and fires with F once the rifle may fire again and is not reloading.</summary>
    public static void Shoot(GameObject target)
    {
        Do("wait 1.1");
        while (Find("Rifle").GetComponent<Animation>().IsPlaying("FullReload")) Do("wait 0.1");
        Aim(target);
        Do("key F");
    }

    /// <summary>Shoots the deer of the wave being played until it is cleared or none is left.</summary>
    public static void ClearWave(int wave)
    {
        for (int shot = 0; shot < 60 && LevelButtons.waveNum == wave && Deer(wave).Any(d => !d.GetComponent<EnemyAI>().isDead); shot++)
        {
            int kills = KillCounter.killCounter;
            Shoot(Deer(wave).First(d => !d.GetComponent<EnemyAI>().isDead));
            for (int frame = 0; frame < 500 && SniperScript.wasHeadShot | KillCounter.killCounter == kills; frame++) Do("wait 0.02");
            Do("wait 0.1");
        }
    }

    /// <summary>What the program printed while the commands ran.</summary>
    public static string Output(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Do(commands);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static List<GameObject> Deer(int wave)
    {
        return Engine.Objects.Where(o => o.name.StartsWith("Deer" + wave + ".")).ToList();
    }
}

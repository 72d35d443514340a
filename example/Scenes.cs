/*
 * Builds the menu and game levels in code for Engine to load, creating each object by name,
 * attaching the game's scripts and wiring their fields. Register hands both builders to Engine,
 * which runs one on each level load. Each builder clears the name map, creates objects through
 * Obj, which records each object under its name, and sets the fields it needs by hand. It then
 * ends with FillAll, which fills the remaining public fields from that map. The gates map lets
 * Host refuse a Script.Method click whose menu button is hidden or not interactable; the game
 * level empties it, so its clicks invoke methods directly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the two scenes, which are scene files in Unity: level 0 the menu, level 1 the
/// game, built from the game's scripts. Panels, buttons, icons and art are blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>Kills each wave needs: 2, 3, 5, 7, 9, 11, 13, 15.</summary>
    static readonly int[] targets = { 2, 3, 5, 7, 9, 11, 13, 15 };

    /// <summary>The scene's objects by name; script fields of the same name share one.</summary>
    static Dictionary<string, GameObject> named = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);

    /// <summary>The menu's buttons that the game gates, by the Script.Method that each one presses.</summary>
    static Dictionary<string, GameObject> gates = new Dictionary<string, GameObject>();

    /// <summary>
    /// Host.Start calls this before Engine.Load(0), so level 0 is the menu builder and level 1 the
    /// game builder; Application.LoadLevel picks one, and Engine loads it at the end of a frame.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterLevel(0, Menu);
        Engine.RegisterLevel(1, Game);
    }

    /// <summary>The button of the loaded scene that presses the Script.Method, or null when it is pressed directly.</summary>
    public static GameObject ButtonFor(string target)
    {
        GameObject button;
        return gates.TryGetValue(target, out button) ? button : null;
    }

    static void Menu()
    {
        // Engine.Load has just marked the previous level's objects destroyed, so their names must
        // go before FillAll looks fields up.
        named.Clear();
        GameObject menu = Obj("Menu");
        MenuGUI gui = menu.AddComponent<MenuGUI>();
        gui.rateUs = "https://example.com/rate";
        gui.moreGames = "https://example.com/more";
        gui.menuDeer = new[] { Obj("MenuDeer1", null, true, -5, 0, 20), Obj("MenuDeer2", null, true, 5, 0, 25) };
        Obj("MenuPanel");
        // Waves 2 to 8 each get a lock marker and a button that starts hidden, so Host refuses
        // LevelButtons.WaveN while that button stays hidden.
        for (int wave = 2; wave <= 8; wave++)
        {
            Obj("locked" + wave);
            Press("LevelButtons.Wave" + wave, Obj("level" + wave, null, false));
        }
        // loadWaves is a child of the hidden SelectGunPanel, which is also named GunsPanel, so a
        // LoadWaves click is refused until that panel is shown.
        Press("LevelButtons.LoadWaves", Obj("loadWaves", Share(Obj("SelectGunPanel", null, false), "GunsPanel")));
        GameObject sound = Obj("soundButton");
        sound.AddComponent<Button>();
        sound.AddComponent<Image>();

        GameObject wavePanel = Obj("WavePanel", null, false);
        Button[] buttons = new Button[9];
        for (int i = 0; i < buttons.Length; i++)
        {
            GameObject button = Obj("WaveButton" + (i + 1), wavePanel);
            buttons[i] = button.AddComponent<Button>();
            // Every button reuses the names Star1 to Star3 and Gold1 to Gold3, so the name map
            // ends up holding the ninth button's objects.
            foreach (string frame in new[] { "Star1", "Star2", "Star3" }) Obj(frame, button, false);
            GameObject[] stars = { Obj("Gold1", button, false), Obj("Gold2", button, false), Obj("Gold3", button, false) };
            button.AddComponent<StarList>().stars = stars;
        }
        wavePanel.AddComponent<WavePanel>().buttons = buttons;

        menu.AddComponent<LevelButtons>();
        menu.AddComponent<SetLevels>();
        menu.AddComponent<Stars>();
        menu.AddComponent<StarPrefs>();
        menu.AddComponent<ChangeSoundImage>();
        menu.AddComponent<MoodyGoogleAdmobScript>();
        // Runs last, after every script is attached, so all their public fields are seen.
        FillAll();
    }

    /// <summary>
    /// ButtonFor finds the button under its Script.Method; a later Press for the same target
    /// replaces the entry.
    /// </summary>
    static void Press(string target, GameObject button)
    {
        button.AddComponent<Button>();
        gates[target] = button;
    }

    static void Game()
    {
        named.Clear();
        // With no gates left, every click in the game level invokes its method directly.
        gates.Clear();
        GameObject camera = Obj("Main Camera", null, true, 0, 1, 0);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        Clips(camera, "CamAnim", 0.3f);
        FPSController look = camera.AddComponent<FPSController>();
        // Script fields named Player resolve to the camera through the name map.
        Share(camera, "Player");
        Obj("cube1", null, true, -5, 1, 0);
        Obj("cube2", null, true, 5, 1, 0);
        Obj("Movement").AddComponent<PlayerMovement>().speed = 5;
        Obj("Jerk").AddComponent<Jerk>();
        ZoomInOut zoom = Obj("Zoom").AddComponent<ZoomInOut>();

        GameObject rifle = Obj("Rifle", camera, true, 0.3f, 0.8f, 0.5f);
        SniperScript sniper = rifle.AddComponent<SniperScript>();
        Clips(rifle, "Idle", 1, "Shoot", 0.5f, "Reload", 1, "FullReload", 2);
        rifle.AddComponent<AudioSource>();
        sniper.FirePos = Obj("FirePos", rifle, true, 0.3f, 0.8f, 1.5f);
        sniper.muzzleFlash = Obj("MuzzleFlash", rifle, false, 0.3f, 0.8f, 1.6f);
        sniper.muzzleFlash.AddComponent<ParticleSystem>();
        sniper.HUDPanel = Obj("RifleOverlay", rifle);
        GameObject bullet = Obj("Bullet");
        bullet.AddComponent<BulletMovement>();
        Obj("Camera", bullet);
        // Called after the Camera child exists, because it takes the template and the children it
        // has at that moment out of the scene, so none of them runs until cloned.
        Engine.MakePrefab(bullet);
        sniper.bulletPrefab = bullet;

        GameObject hud = Share(Obj("HUDPanel"), "HUD");
        foreach (string name in new[] { "timeLabel", "killed", "toKill" }) Obj(name, hud).AddComponent<Text>();
        foreach (string name in new[] { "star1", "star2", "star3" }) Obj(name, hud, false);
        Share(Obj("PausePanel", null, false), "Pause");
        // The inner Obj call runs first, so FailedPanel is already in the name map on the next
        // line; both buttons start hidden inside the hidden panel.
        Obj("menuButton", Obj("FailedPanel", null, false), false);
        Obj("RestartButton", named["FailedPanel"], false);
        Obj("passedMenuButton", Obj("PassedPanel", null, false), false);
        Obj("passedRestartButton", named["PassedPanel"], false);

        GameObject game = Obj("Game");
        game.AddComponent<KillCounter>();
        game.AddComponent<GUIButtons>();
        game.AddComponent<EscapeHandler>();
        game.AddComponent<HelpScreenCode>();
        game.AddComponent<HelpingButtons>();
        game.AddComponent<OpenWaveNo>();
        Obj("Waves", null, true, 0, 5, 30).AddComponent<Waves>().timeLeft = Obj("timeLeft").AddComponent<Text>();
        Obj("WavesPosition").AddComponent<WavesPosition>();
        for (int wave = 1; wave <= 8; wave++)
        {
            // Each wave's holder starts hidden, so the deer parented under it stay inactive until
            // it is shown; scripts reach it as WaveNObj.
            GameObject deer = Share(Obj("obj" + wave, null, false), "Wave" + wave + "Obj");
            // Deer spread evenly over x from -30 to 30, and z cycles through 35, 45 and 55. With 2
            // deer, i = 0 gives x = -30 + 60 × 0.5 / 2 = -15 and i = 1 gives 15, at z 35 and 45.
            for (int i = 0; i < targets[wave - 1]; i++) Deer(deer, wave + "." + (i + 1), -30 + 60 * (i + 0.5f) / targets[wave - 1], 35 + i % 3 * 10);
        }

        // With radius 1000, the surfaces pass through x = -45 and x = 45 on the line z = 50, and
        // through z = 25 and z = 95 on the line x = 0, enclosing the deer, animals and eagles
        // placed here.
        Boundary(-1045, 50);
        Boundary(1045, 50);
        Boundary(0, -975);
        Boundary(0, 1095);
        GameObject aurochs = Animal("Aurochs", "Other", -20, 90, "idle", "walk", "run", "death");
        aurochs.AddComponent<Aurochs>();
        aurochs.AddComponent<AurochsDyingScript>();
        GameObject bear = Animal("Bear", "Untagged", 20, 90, "idleSmell", "fightIdle", "walk", "run", "death");
        bear.AddComponent<BBear>();
        bear.AddComponent<BBearDyingScript>();
        Animal("Eagle", "Untagged", 0, 92, "Idle", "Walk", "Fly").AddComponent<Eagle>();
        EagleTimeCheck eagles = Obj("EagleTimeCheck").AddComponent<EagleTimeCheck>();
        for (int i = 1; i <= 6; i++)
        {
            // The eagles sit at x = -25 to 25 in steps of 10, raised by 14 to y 15, and are hidden
            // until shown.
            GameObject eagle = Animal("eagle" + i, "Other", -35 + 10 * i, 60, "Death Air");
            eagle.transform.position += new Vector3(0, 14, 0);
            eagle.SetActive(false);
            eagle.AddComponent<EagleFly>();
        }
        GameObject target = Obj("Target", null, true, -40, 1, 20);
        target.tag = "Other";
        target.AddComponent<Collider>();
        Clips(target, "death", 1);
        target.AddComponent<DyingScript1>();

        // Set before FillAll, so it skips these fields instead of giving them placeholders.
        zoom.fpsControl = sniper.fpsControl = look;
        sniper.zoomClass = game.GetComponent<KillCounter>().zoomClass = zoom;
        FillAll();
    }

    /// <summary>A deer of a wave: it runs sideways in front of the camera, first to the nearer side, and turns at the boundaries.</summary>
    static void Deer(GameObject wave, string number, float x, float z)
    {
        GameObject deer = Animal("Deer" + number, "Enemy", x, z, "idle", "start eating", "eating", "fight idle", "run", "death");
        deer.transform.parent = wave.transform;
        // Yaw -90 makes Quaternion.forward point to -x, since sin(-90°) = -1, so a deer left of
        // centre faces the nearer side. The middle deer of an odd-sized wave sits at x = 0 and
        // faces +x.
        deer.transform.rotation = Quaternion.Euler(0, x < 0 ? -90 : 90, 0);
        deer.AddComponent<EnemyAI>();
        // The body child carries the DyingScript, whose parent field points back to the deer.
        Obj("Body" + number, deer, true, x, 1, z).AddComponent<DyingScript>().parent = deer;
    }

    static GameObject Animal(string name, string tag, float x, float z, params string[] clips)
    {
        // Every animal stands at y 1 and faces +x (yaw 90) until its caller turns it.
        GameObject animal = Obj(name, null, true, x, 1, z);
        animal.tag = tag;
        animal.transform.rotation = Quaternion.Euler(0, 90, 0);
        animal.AddComponent<Collider>().radius = 1.5f;
        animal.AddComponent<Rigidbody>().isKinematic = true;
        animal.AddComponent<AudioSource>();
        animal.AddComponent<BoundaryCollision>();
        // Each of these clips lasts one second.
        foreach (string clip in clips) Clips(animal, clip, 1);
        return animal;
    }

    /// <summary>One side of the field: a huge sphere whose surface stands 45 units from the field's middle.</summary>
    static void Boundary(float x, float z)
    {
        GameObject boundary = Obj("Boundary", null, true, x, 0, z);
        boundary.tag = "Boundaries";
        boundary.AddComponent<Collider>().radius = 1000;
    }

    static void Clips(GameObject o, params object[] namesAndLengths)
    {
        // Reuses an existing Animation, so repeated calls add clips to one component.
        Animation animation = o.GetComponent<Animation>() ?? o.AddComponent<Animation>();
        // Arguments come in name and length pairs: an odd count makes the last name read past the
        // end and throw. Convert.ToSingle accepts both int and float lengths.
        for (int i = 0; i < namesAndLengths.Length; i += 2)
        {
            animation.AddClip(new AnimationClip { name = (string)namesAndLengths[i], length = Convert.ToSingle(namesAndLengths[i + 1]) }, (string)namesAndLengths[i]);
        }
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        o.transform.parent = parent == null ? null : parent.transform;
        o.SetActive(active);
        // A later object with the same name, or a Share alias, takes the name over; lookups ignore
        // case.
        named[name] = o;
        return o;
    }

    static GameObject Share(GameObject o, params string[] names)
    {
        foreach (string name in names) named[name] = o;
        return o;
    }

    /// <summary>
    /// Fills each unset public field of every script with the scene's object of that name, made
    /// when missing: a placeholder that starts hidden, or shown when it holds a Text.
    /// </summary>
    static void FillAll()
    {
        // The copy keeps the loop valid while Obj creates placeholders, and objects created here
        // are not scanned themselves.
        foreach (GameObject o in new List<GameObject>(Engine.Objects))
        {
            foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>())
            {
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    Type type = field.FieldType;
                    // A field that is already set, by hand or by an earlier pass, keeps its value,
                    // so a second FillAll changes nothing that is already filled.
                    if (field.GetValue(script) != null) continue;
                    if (type == typeof(AudioClip) || type == typeof(Sprite) || type == typeof(Material))
                    {
                        // Each clip, sprite or material gets a fresh instance named after the
                        // field, which is the name Host's show prints for a sprite.
                        UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(type);
                        art.name = field.Name;
                        field.SetValue(script, art);
                        continue;
                    }
                    if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) continue;
                    GameObject placeholder;
                    // A name that is missing gets a new object, shown only for Text fields and
                    // entered in the map, so the same field name on another script shares it.
                    if (!named.TryGetValue(field.Name, out placeholder)) placeholder = Obj(field.Name, null, type == typeof(Text));
                    // A component field takes the placeholder's existing component of that type,
                    // or one added to it.
                    field.SetValue(script, type == typeof(GameObject) ? placeholder : placeholder.GetComponent(type) ?? placeholder.AddComponent(type));
                }
            }
        }
    }
}

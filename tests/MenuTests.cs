/*
 * Plays the main menu: it moves between panels by buttons and Escape, toggles sound and picks
 * waves and guns. It also checks how saved PlayerPrefs unlock waves and stars and how they are
 * written to the file at Engine.PrefsPath. Play.Start takes preset values as key=value strings,
 * the form the file holds. Play.Output returns what a command sequence prints, which is how ad
 * events, opened links and refused presses are checked.
 */
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Checks that of the seven panels only the named one shows, and that both menu deer show only
    /// with the main menu panel.
    /// </summary>
    static void AssertPanel(string shown)
    {
        foreach (string panel in new[] { "MenuPanel", "ExitPanel", "ModePanel", "WavePanel", "LevelPanel", "OptionsPanel", "SelectGunPanel" })
        {
            Assert.Equal(panel == shown, Play.Shown(panel));
        }
        Assert.Equal(shown == "MenuPanel", Play.Shown("MenuDeer1") && Play.Shown("MenuDeer2"));
    }

    [Fact]
    public void ButtonsAndEscapeMoveBetweenThePanels()
    {
        Play.Start("WaveNo=2");
        AssertPanel("MenuPanel");
        Play.Do("click MenuGUI.Play");
        AssertPanel("ModePanel");
        // An unknown key, a click with no target, a wait that is not a number and a look with one
        // number each print Unknown command.
        foreach (string typo in new[] { "key Space", "click", "wait x", "look 1" }) Assert.Contains("Unknown command: " + typo, Play.Output(typo));
        Play.Do("click MenuGUI.WaveMode");
        AssertPanel("WavePanel");
        Play.Do("click LevelButtons.Wave1");
        AssertPanel("SelectGunPanel");
        Play.Do("click MenuGUI.Back2");
        AssertPanel("WavePanel");
        // Escape right after choosing wave 2 leaves the wave panel showing; a second Escape goes
        // back to the mode panel.
        Play.Do("click LevelButtons.Wave2", "key Escape");
        AssertPanel("WavePanel");
        Play.Do("key Escape");
        AssertPanel("ModePanel");
        Play.Do("click MenuGUI.WaveMode", "click MenuGUI.Back1");
        AssertPanel("ModePanel");
        Play.Do("click MenuGUI.MissionMode");
        AssertPanel("LevelPanel");
        // Escape from the level panel goes back to modes, and survival mode opens the same level
        // panel as mission mode.
        Play.Do("key Escape", "click MenuGUI.SurvivalMode");
        AssertPanel("LevelPanel");
        Play.Do("click MenuGUI.Back3");
        AssertPanel("ModePanel");
        Play.Do("click MenuGUI.Back");
        AssertPanel("MenuPanel");
        Play.Do("click MenuGUI.Play", "key Escape");
        AssertPanel("MenuPanel");
        Play.Do("click MenuGUI.Options");
        AssertPanel("OptionsPanel");
        Play.Do("key Escape");
        AssertPanel("MenuPanel");
        Play.Do("click MenuGUI.Exit");
        AssertPanel("ExitPanel");
        Play.Do("click MenuGUI.No");
        AssertPanel("MenuPanel");
        // On the main menu Escape opens the exit prompt and a second Escape closes it; Exit then
        // Yes sets Engine.Quitting.
        Play.Do("key Escape");
        AssertPanel("ExitPanel");
        Play.Do("key Escape");
        AssertPanel("MenuPanel");

        string output = Play.Output("click MenuGUI.RateUs", "click MenuGUI.More");
        Assert.Contains("Open URL: https://example.com/rate", output);
        Assert.Contains("Open URL: https://example.com/more", output);
        Play.Do("click MenuGUI.Exit", "click MenuGUI.Yes");
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void SoundTogglesAndTheIconFollows()
    {
        Play.Start();
        Image icon = Play.Find("soundButton").GetComponent<Image>();
        Assert.Equal("soundOnImage", icon.sprite.name);
        // Each toggle flips AudioListener.volume between 0 and 1 and swaps the button's sprite,
        // which show prints beside the object.
        Play.Do("click MenuGUI.ToggleSound");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("soundOffImage", icon.sprite.name);
        Assert.Contains("soundButton (0.0, 0.0, 0.0) = soundOffImage", Play.Output("show"));
        Play.Do("click MenuGUI.ToggleSound");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("soundOnImage", icon.sprite.name);
    }

    [Fact]
    public void TheChosenWaveLoadsWithItsClockTargetAndDeer()
    {
        // Wave 3 loads scene 1 with a clock of 60.5 to 61, a target of 5 kills, its own objective
        // and all 5 of its deer live.
        Play.StartWave(3);
        Assert.Equal(1, Application.loadedLevel);
        Assert.InRange(KillCounter.timer, 60.5f, 61);
        Assert.Equal("/ 5", Play.Find("toKill").GetComponent<Text>().text);
        Assert.True(Play.Shown("obj3"));
        Assert.False(Play.Shown("obj1"));
        Assert.Equal(5, Play.Deer(3).FindAll(d => d.activeInHierarchy).Count);
    }

    [Fact]
    public void RifleLocksLoadingAndCoinsNeverBuy()
    {
        Play.Start("WaveNo=2");
        Button load = Play.Find("loadWaves").GetComponent<Button>();
        // The sniper enables LoadWaves and the rifle disables it, so a click only prints that the
        // button can't be pressed and no level loads. Coins swaps the gun panel for the
        // purchase-failed panel until OK.
        Play.Do("click MenuGUI.Play", "click MenuGUI.WaveMode", "click LevelButtons.Wave2", "click LevelButtons.Sniper");
        Assert.True(load.interactable);
        Assert.True(Play.Shown("sniperImage"));
        Play.Do("click LevelButtons.Rifle");
        Assert.False(load.interactable);
        Assert.True(Play.Shown("rifleImage"));
        Assert.Contains("Can't press loadWaves", Play.Output("click LevelButtons.LoadWaves"));
        Play.Do("click LevelButtons.Coins");
        Assert.True(Play.Shown("purchaseFailedPanel"));
        Assert.False(Play.Shown("SelectGunPanel"));
        Play.Do("click LevelButtons.CoinsOK");
        Assert.False(Play.Shown("purchaseFailedPanel"));
        Assert.True(Play.Shown("SelectGunPanel"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void SavedProgressUnlocksWavesAndShowsStars()
    {
        // Star keys give the wave first and the stars second: 1Wave3Star gives wave 1 three stars
        // and 2Wave2Star gives wave 2 two. WaveNo 3 unlocks waves 2 and 3 and leaves 4 locked.
        Play.Start("WaveNo=3", "1Wave3Star=1", "2Wave2Star=1");
        Assert.True(Play.Shown("level2") && Play.Shown("level3"));
        Assert.False(Play.Shown("level4") || Play.Shown("locked2") || Play.Shown("locked3"));
        Assert.True(Play.Shown("locked4"));
        Assert.True(Play.Shown("W1S1") && Play.Shown("W1s2") && Play.Shown("W1S3"));
        Assert.True(Play.Shown("W2S1") && Play.Shown("W2s2"));
        Assert.False(Play.Shown("W2S3") || Play.Shown("W3S1"));

        Play.Do("click MenuGUI.Play", "click MenuGUI.WaveMode");
        Assert.Contains("Can't press level4", Play.Output("click LevelButtons.Wave4"));
        Assert.True(Play.Shown("WavePanel"));
        Assert.True(Play.Find("WaveButton4").transform.FindChild("Star3").gameObject.activeSelf);
        Assert.Equal(new[] { 3, 2, 0, 0 }, Enumerable.Range(1, 4).Select(wave => Play.Find("WaveButton" + wave).GetComponent<StarList>().stars.Count(star => star.activeSelf)));
        Assert.False(Play.Find("WaveButton5").transform.FindChild("Star1").gameObject.activeSelf);
        // A WaveNo saved while the wave panel is open shows on wave 5's star only after
        // WavePanel.Reload, not after a frame.
        PlayerPrefs.SetInt("WaveNo", 4);
        Play.Do("wait 0.1");
        Assert.False(Play.Find("WaveButton5").transform.FindChild("Star1").gameObject.activeSelf);
        Play.Do("click WavePanel.Reload");
        Assert.True(Play.Find("WaveButton5").transform.FindChild("Star1").gameObject.activeSelf);

        // Delete clears the saved keys both in memory and in the prefs file, and F2 clears them as
        // well.
        Play.Do("key Delete");
        Assert.False(PlayerPrefs.HasKey("WaveNo"));
        Assert.DoesNotContain("WaveNo", File.ReadAllText(Engine.PrefsPath));
        PlayerPrefs.SetInt("WaveNo", 2);
        Play.Do("key F2");
        Assert.False(PlayerPrefs.HasKey("WaveNo"));
    }

    [Fact]
    public void StarsEarnedInAWaveAreShownAndSavedOnTheMenu()
    {
        // Clearing wave 1 at once earns three stars; after going to the menu the prefs file holds
        // 1Wave3Star=1 and WaveNo=2.
        Play.StartWave(1);
        Play.Shoot(Play.Deer(1)[0]);
        Play.Shoot(Play.Deer(1)[1]);
        Play.Do("wait 5", "click GUIButtons.Menu", "wait 0.1");
        Assert.True(Play.Shown("W1S1") && Play.Shown("W1s2") && Play.Shown("W1S3"));
        Assert.Contains("1Wave3Star=1", File.ReadAllLines(Engine.PrefsPath));
        Assert.Contains("WaveNo=2", File.ReadAllLines(Engine.PrefsPath));
    }

    [Fact]
    public void ReplayingAnEarlyWaveSlowlyLowersNeitherProgressNorStars()
    {
        // Wave 1 is replayed with progress already at wave 5. A clear after 20 s keeps WaveNo at
        // 5, writes no one-star key and keeps the saved three stars showing.
        Play.StartWave(1, "FirstTime1=1", "Help=1", "WaveNo=5", "1stTimeWave1=3", "1Wave3Star=1");
        Play.Do("wait 20");
        Play.ClearWave(1);
        Assert.True(KillCounter.W1S3);
        Assert.Equal(5, PlayerPrefs.GetInt("WaveNo"));
        Play.Do("click GUIButtons.Menu", "wait 0.1");
        Assert.False(PlayerPrefs.HasKey("1Wave1Star"));
        Assert.True(Play.Shown("W1S3"));
    }

    /// <summary>The ads stand-in's last line about the banner: whether it was left shown or hidden.</summary>
    static string LastBannerLine(string output)
    {
        // Last throws an InvalidOperationException if no line starts with the banner prefix.
        return output.Split(System.Environment.NewLine).Last(line => line.StartsWith("[ad] banner"));
    }

    [Fact]
    public void TheBannerShowsOnTheMenuOnlyAndTheMenuShowsItsLoadedInterstitial()
    {
        // StartWave returns what starting the wave printed, and its last banner line is hidden;
        // the menu's interstitial is not loaded during play.
        Assert.Equal("[ad] banner hidden", LastBannerLine(Play.StartWave(1)));
        Assert.False(MoodyGoogleAdmobScript.interstitial.IsLoaded());
        Play.Do("click GUIButtons.Pause");
        // Going back to the menu shows the banner again, destroys one and loads and opens the
        // interstitial, which is then no longer loaded.
        string output = Play.Output("click GUIButtons.Menu", "wait 0.1");
        Assert.Equal("[ad] banner shown", LastBannerLine(output));
        Assert.Contains("[ad] banner destroyed", output);
        Assert.Contains("HandleInterstitialLoaded event received", output);
        Assert.Contains("HandleInterstitialOpened event received", output);
        Assert.False(MoodyGoogleAdmobScript.interstitial.IsLoaded());
    }
}

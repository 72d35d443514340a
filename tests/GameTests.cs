/*
 * Drives whole game sessions through Play, with commands such as click Script.Method, key, wait
 * seconds and look x y. Each test starts with Play.Start or Play.StartWave before any other Play
 * call. It then checks what is shown, the camera, Time.timeScale and the static fields of the game
 * scripts, such as KillCounter.killCounter and SniperScript.sniperBullets. These are read right
 * after each step, so an assertion sees the state at that moment. Waits run the game forward, and
 * a pause stops its clocks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Reads the label of the named object's Text; it fails with a NullReferenceException when the
    /// object is missing or has no Text.
    /// </summary>
    static string Text(string name) { return Play.Find(name).GetComponent<Text>().text; }

    [Fact]
    public void AFirstPlayShowsTheHelpOnceAndTheClockWaitsForIt()
    {
        // No preset saved values, so the help has not been seen yet; the menu path below picks
        // wave 1 with the sniper.
        Play.Start();
        Play.Do("click MenuGUI.Play", "click MenuGUI.WaveMode", "click LevelButtons.Wave1", "click LevelButtons.Sniper", "click LevelButtons.LoadWaves", "wait 2");
        // After 2 seconds the help and its buttons cover the HUD, and the clock still reads 30.9
        // to 31, so it did not run while the help was up.
        Assert.True(Play.Shown("helpScreen") && Play.Shown("HelpButton") && Play.Shown("helpButts"));
        Assert.False(Play.Shown("HUDPanel"));
        Assert.InRange(KillCounter.timer, 30.9f, 31);
        // Closing the help starts the clock: 2 more seconds bring it to 28.8 to 29.
        Play.Do("click GUIButtons.HelpButt", "wait 2");
        Assert.False(Play.Shown("HelpButton"));
        Assert.InRange(KillCounter.timer, 28.8f, 29);
        // Restarting the wave does not bring the help back, and the HUD shows at once.
        Play.Do("click GUIButtons.Pause", "click GUIButtons.Restart", "wait 0.1");
        Assert.False(Play.Shown("helpScreen") || Play.Shown("HelpButton"));
        Assert.True(Play.Shown("HUDPanel"));
    }

    [Fact]
    public void TheRifleFiresOnceASecondAndReloadsAfterFourShots()
    {
        Play.StartWave(8);
        // Two presses in the same instant fire one round, 4 to 3, because the next shot needs
        // about a second to pass.
        Play.Do("key F", "key F");
        Assert.Equal(3, SniperScript.sniperBullets);
        // Each shot here comes 1.1 s after the last, so both fire, and a click on Fire counts like
        // the F key: 3 to 1.
        Play.Do("wait 1.1", "click SniperScript.Fire", "wait 1.1", "key F");
        Assert.Equal(1, SniperScript.sniperBullets);
        // The fourth shot empties the magazine; 0.02 s later the count reads 4 again while the
        // FullReload animation plays.
        Play.Do("wait 1.1", "key F", "wait 0.02");
        Assert.Equal(4, SniperScript.sniperBullets);
        Assert.True(Play.Find("Rifle").GetComponent<Animation>().IsPlaying("FullReload"));
        int kills = KillCounter.killCounter;
        Play.Do("wait 1");
        // The aimed shot after the reload still takes a round, 4 to 3, yet the kill count stays
        // where it was.
        Play.Aim(Play.Deer(8)[0]);
        Play.Do("key F");
        Assert.Equal(3, SniperScript.sniperBullets);
        Assert.Equal(kills, KillCounter.killCounter);

        // A reload in the scope brings the zoom back after it; a later one outside does not.
        string[] emptyMagazine = { "wait 1.1", "key F", "wait 1.1", "key F", "wait 1.1", "key F", "wait 1.1", "key F", "wait 2.5" };
        // In the scope the look step is about 1.5 degrees, so look 0 20 tilts the view about 30
        // degrees; the magazine is then emptied by four shots 1.1 s apart and the 2.5 s reload is
        // waited out.
        Play.Do("wait 1.5", "look 0 20", "click ZoomInOut.GetZoom");
        Play.Do(emptyMagazine);
        Assert.True(SniperScript.Zooming);
        // Zoomin and a second GetZoom leave the scope before the next empty magazine, so that
        // reload ends without zoom.
        Play.Do("click SniperScript.Zoomin", "click ZoomInOut.GetZoom");
        Play.Do(emptyMagazine);
        Assert.False(SniperScript.Zooming);
    }

    [Fact]
    public void KillsCountAtOnceAndTheLastOneFollowsTheBulletInSlowMotion()
    {
        // Wave 1 holds two deer; the first and then the last are shot to check the two kinds of
        // kill.
        Play.StartWave(1);
        GameObject first = Play.Deer(1)[0], last = Play.Deer(1)[1];
        // The first kill counts at the moment of the shot and its collider is turned off; 1.1 s
        // later the deer is gone from the scene.
        Play.Shoot(first);
        Assert.Equal(1, KillCounter.killCounter);
        Assert.True(first.GetComponent<EnemyAI>().isDead);
        Assert.False(first.GetComponent<Collider>().enabled);
        Play.Do("wait 1.1");
        Assert.Null(Play.Find(first.name));

        // The last deer of the wave takes a head shot but is not dead yet, because the bullet is
        // still in flight and is being followed.
        Play.Shoot(last);
        Assert.True(SniperScript.wasHeadShot);
        Assert.False(last.GetComponent<EnemyAI>().isDead);
        // A shot fired while the bullet is followed leaves its hit alone.
        Play.Do("wait 1.05", "look 0 20", "key F");
        // Samples Time.timeScale every 0.02 s, for up to 100 frames (2 s), until the deer dies.
        // Slow motion shows as a 0.3 among the samples, and full speed is back once the hit lands.
        var scales = new List<float>();
        for (int frame = 0; frame < 100 && !last.GetComponent<EnemyAI>().isDead; frame++)
        {
            Play.Do("wait 0.02");
            scales.Add(Time.timeScale);
        }
        Assert.True(last.GetComponent<EnemyAI>().isDead);
        Assert.Contains(0.3f, scales);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, KillCounter.killCounter);
        // 3 s after the last kill the next wave starts, and the kill count starts again from 0.
        Play.Do("wait 3");
        Assert.Equal(2, LevelButtons.waveNum);
        Assert.Equal(0, KillCounter.killCounter);

        // The Target object counts as a kill and leaves the scene within 2.1 s.
        Play.Shoot(Play.Find("Target"));
        Assert.Equal(1, KillCounter.killCounter);
        Play.Do("wait 2.1");
        Assert.Null(Play.Find("Target"));
    }

    [Fact]
    public void TheClockSetsTheStarsAndAClearedWaveBringsTheNextAfterTheBreak()
    {
        Play.StartWave(1);
        Assert.True(Play.Shown("star1") && Play.Shown("star2") && Play.Shown("star3"));
        Play.Do("wait 1");
        Assert.Equal("00:29", Text("timeLabel"));
        // 17 s in, the third star is gone and the second still shows. By 20 s the second is gone
        // too, the emergency panel is up and the clock label has turned red.
        Play.Do("wait 16");
        Assert.True(Play.Shown("star2"));
        Assert.False(Play.Shown("star3"));
        Play.Do("wait 3");
        Assert.False(Play.Shown("star2") || Play.Shown("star3"));
        Assert.True(Play.Shown("emergencyPanel"));
        Assert.Equal(Color.red, Play.Find("timeLabel").GetComponent<Text>().color);

        // After this slow start, clearing the wave still sets W1S3. 4 s later WaveNo is saved as 2
        // and the HUD shows wave 2's target of 3 under the new-wave banner.
        Play.Shoot(Play.Deer(1)[0]);
        Play.Shoot(Play.Deer(1)[1]);
        Play.Do("wait 4");
        Assert.True(KillCounter.W1S3);
        Assert.Equal(2, PlayerPrefs.GetInt("WaveNo"));
        Assert.Equal("/ 3", Text("toKill"));
        Assert.True(Play.Shown("newWave"));
        // 5 s later the banner and wave 1's objective give way to wave 2's, with a clock of 40 to
        // 41.
        Play.Do("wait 5");
        Assert.False(Play.Shown("newWave") || Play.Shown("obj1"));
        Assert.True(Play.Shown("obj2"));
        Assert.InRange(KillCounter.timer, 40, 41);

        // Cleared with 50 to 60 percent of the time left, where the three stars still show: rated at once.
        Play.Do("wait 14");
        Play.ClearWave(2);
        Assert.InRange(KillCounter.CalcPerc(), 50, 60);
        Assert.True(KillCounter.W2S1 && Play.Shown("newWave"));
    }

    [Fact]
    public void WhenTheClockRunsOutTheWaveFailsAndTimeFreezes()
    {
        Play.StartWave(1);
        Assert.True(MoodyGoogleAdmobScript.interstitialGP.IsLoaded());
        // Wave 1's clock runs out before 31.1 s; the failure shows the loaded interstitial, which
        // leaves it unloaded.
        Assert.Contains("[ad] interstitial shown", Play.Output("wait 31.1"));
        Assert.True(Play.Shown("FailedPanel"));
        Assert.False(Play.Shown("HUDPanel") || Play.Shown("menuButton"));
        Assert.False(MoodyGoogleAdmobScript.interstitialGP.IsLoaded());
        // The failed panel's buttons appear one second after it, and time stays frozen at scale 0.
        Play.Do("wait 1");
        Assert.True(Play.Shown("menuButton") && Play.Shown("RestartButton"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ClearingTheLastWaveShowsThePassedPanelAndItsButtons()
    {
        Play.StartWave(8);
        // Wave 8 is the last wave, and clearing it takes 15 kills.
        Play.ClearWave(8);
        Assert.Equal(15, KillCounter.killCounter);
        // 3.8 s after the clear the passed panel is not up yet, but Game Over has been printed
        // exactly once. By 4.1 s the panel is up, and its buttons follow a second later.
        string output = Play.Output("wait 3.8");
        Assert.False(Play.Shown("PassedPanel"));
        Assert.Single(Regex.Matches(output, "Game Over"));
        Play.Do("wait 0.3");
        Assert.True(Play.Shown("PassedPanel"));
        Assert.False(Play.Shown("HUDPanel") || Play.Shown("passedMenuButton"));
        Play.Do("wait 1");
        Assert.True(Play.Shown("passedMenuButton") && Play.Shown("passedRestartButton"));
        Assert.True(KillCounter.GameOver);
        // 135 more seconds bring no failed panel, so the clock no longer ends the game; Restart
        // then goes back to wave 1.
        Play.Do("wait 135");
        Assert.False(Play.Shown("FailedPanel"));
        Play.Do("click GUIButtons.Restart", "wait 0.1");
        Assert.Equal(1, LevelButtons.waveNum);
        Assert.True(Play.Shown("obj1"));
    }

    [Fact]
    public void ShootingTheAurochsFailsTheMission()
    {
        Play.StartWave(2);
        Play.Shoot(Play.Find("Aurochs"));
        // A shot aurochs fails the mission between 1.9 and 2.1 s after the shot, with the same
        // late buttons and frozen time as a clock that runs out.
        Play.Do("wait 1.9");
        Assert.False(Play.Shown("FailedPanel"));
        Play.Do("wait 0.2");
        Assert.True(Play.Shown("FailedPanel"));
        Play.Do("wait 1");
        Assert.True(Play.Shown("menuButton") && Play.Shown("RestartButton"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void AShotEagleFallsAndFailsTheMission()
    {
        Play.StartWave(8);
        // Eagle1 appears between 9.8 and 10 s into wave 8.
        Play.Do("wait 9.8");
        Assert.False(Play.Shown("eagle1"));
        Play.Do("wait 0.2");
        GameObject eagle = Play.Find("eagle1");
        Assert.True(eagle.activeInHierarchy);
        // Once shot, the eagle drops more than 0.5 units in 0.5 s, and the mission fails within
        // 1.1 s of the shot.
        Play.Shoot(eagle);
        float height = eagle.transform.position.y;
        Play.Do("wait 0.5");
        Assert.True(eagle.transform.position.y < height - 0.5f);
        Play.Do("wait 0.6");
        Assert.True(Play.Shown("FailedPanel"));
        Play.Do("wait 1");
        Assert.True(Play.Shown("menuButton"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TheScopeMovesBetweenItsLevels()
    {
        Play.StartWave(1);
        FPSController look = Play.Script<FPSController>();
        // GetZoom opens the scope: after 3 s the view has eased to a field of view of 20, the
        // crosshair and pause button are hidden and the look sensitivity is 1.5.
        Play.Do("click ZoomInOut.GetZoom", "wait 3");
        Assert.Contains("Main Camera (0.0, 1.0, 0.0) fov 20" + System.Environment.NewLine, Play.Output("show"));
        Assert.True(Play.Shown("Scope"));
        Assert.False(Play.Shown("crosshair") || Play.Shown("pauseButton"));
        Assert.Equal(1.5f, look.sensitivityX);
        Assert.InRange(Camera.main.fieldOfView, 20, 21);
        Play.Do("click ZoomInOut.GetZoomIn", "wait 3");
        Assert.InRange(Camera.main.fieldOfView, 15, 15.2f);
        // Two more GetZoomIn clicks narrow the view by 5 each, from 15 to 5.
        Play.Do("click ZoomInOut.GetZoomIn", "click ZoomInOut.GetZoomIn", "wait 4");
        Assert.InRange(Camera.main.fieldOfView, 5, 5.1f);
        Play.Do("click ZoomInOut.GetZoomOut", "wait 3");
        Assert.InRange(Camera.main.fieldOfView, 14.9f, 15);
        // 0.1 s after GetZoom the scope is still up; the second GetZoom closes it, and 4 s later
        // the view is back at 59 to 60.
        Play.Do("click ZoomInOut.GetZoom", "wait 0.1");
        Assert.True(Play.Shown("Scope"));
        Play.Do("click ZoomInOut.GetZoom", "wait 4");
        Assert.False(Play.Shown("Scope"));
        Assert.True(Play.Shown("crosshair"));
        Assert.Equal(2.5f, look.sensitivityY);
        Assert.InRange(Camera.main.fieldOfView, 59, 60);

        // SniperScript.Zoomin flips isZooming on each click.
        Play.Do("click SniperScript.Zoomin");
        Assert.True(SniperScript.isZooming);
        Play.Do("click SniperScript.Zoomin");
        Assert.False(SniperScript.isZooming);

        // The scope opened before the wave is cleared is down again 4 s after the clear.
        Play.Do("click ZoomInOut.GetZoom");
        Play.Shoot(Play.Deer(1)[0]);
        Play.Shoot(Play.Deer(1)[1]);
        Play.Do("wait 4");
        Assert.False(Play.Shown("Scope"));
    }

    [Fact]
    public void TheShotGoesWhereTheLookTurnsTheCamera()
    {
        Play.StartWave(1);
        // Unscoped, each look step turns the view 2.5 degrees, the Y sensitivity checked in the
        // scope test. 4 steps give a yaw of 10, and -2 steps give a pitch of 5, since the vertical
        // sign is reversed. In the scope the step is 1.5, so -4 steps take the yaw from 10 to 4.
        Play.Do("look 4 -2");
        Assert.Equal(10, Camera.main.transform.rotation.eulerAngles.y, 3);
        Assert.Equal(5, Camera.main.transform.rotation.eulerAngles.x, 3);
        Play.Do("click ZoomInOut.GetZoom", "wait 0.1", "look -4 0");
        Assert.Equal(4, Camera.main.transform.rotation.eulerAngles.y, 3);

        GameObject deer = Play.Deer(1)[0];
        Play.Aim(deer);
        // With the scope still open, turning 5 steps (7.5 degrees) off the aimed deer makes the
        // shot miss; Play.Shoot then hits and counts.
        Play.Do("look 5 0", "key F");
        Assert.Equal(0, KillCounter.killCounter);
        Play.Shoot(deer);
        Assert.Equal(1, KillCounter.killCounter);
    }

    [Fact]
    public void ToggleSwapSlidesThePlayerToTheOtherCube()
    {
        Play.StartWave(1);
        // The camera slides over time: half a second in it is at x -3 to -2, and 2.5 s in it rests
        // within 1 unit of cube1 with canSwap off. A second toggle brings it to cube2.
        Play.Do("click PlayerMovement.ToggleSwap", "wait 0.5");
        Assert.InRange(Camera.main.transform.position.x, -3, -2);
        Play.Do("wait 2");
        Assert.InRange(Vector3.Distance(Camera.main.transform.position, Play.Find("cube1").transform.position), 0.9f, 1);
        Assert.False(Play.Script<PlayerMovement>().canSwap);
        Play.Do("click PlayerMovement.ToggleSwap", "wait 3");
        Assert.InRange(Vector3.Distance(Camera.main.transform.position, Play.Find("cube2").transform.position), 0.9f, 1);
    }

    [Fact]
    public void PauseFreezesTimeAndRestartOrMenuLeave()
    {
        Play.StartWave(2);
        // Pausing sets timeScale to 0 and replaces the HUD with the pause panel, and the clock
        // does not move during the 2 s wait.
        Play.Do("click GUIButtons.Pause", "wait 2");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Play.Shown("PausePanel"));
        Assert.False(Play.Shown("HUDPanel"));
        float clock = KillCounter.timer;
        // Resumed, the clock loses 1 s per waited second, within 0.05. Escape pauses and resumes
        // like the buttons.
        Play.Do("click GUIButtons.Resume", "wait 1");
        Assert.Equal(clock - 1, KillCounter.timer, 0.05f);
        Assert.True(Play.Shown("HUDPanel"));
        Play.Do("key Escape", "wait 1");
        Assert.True(Play.Shown("PausePanel"));
        Assert.Equal(clock - 1, KillCounter.timer, 0.05f);
        Play.Do("key Escape");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Play.Shown("PausePanel"));

        Play.Shoot(Play.Deer(2)[0]);
        // Restart after a kill resets the kill count to 0 and puts back all three deer of wave 2.
        Play.Do("click GUIButtons.Pause", "click GUIButtons.Restart", "wait 0.1");
        Assert.Equal(0, KillCounter.killCounter);
        Assert.Equal(3, Play.Deer(2).Count);
        Assert.True(Play.Shown("obj2"));
        // Leaving by the menu loads level 0 and sets timeScale back to 1, so the menu's options
        // open.
        Play.Do("click GUIButtons.Pause", "click GUIButtons.Menu", "click MenuGUI.Options");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Play.Shown("OptionsPanel"));
    }

    [Fact]
    public void AnimalsCycleTheirPhasesAndTurnAtTheBoundaries()
    {
        Play.StartWave(1);
        EnemyAI deer = Play.Deer(1)[0].GetComponent<EnemyAI>();
        Aurochs aurochs = Play.Script<Aurochs>();
        BBear bear = Play.Script<BBear>();
        Eagle eagle = Play.Script<Eagle>();
        var deerStates = new List<EnemyAI.DeerStates>();
        var others = new HashSet<string>();
        var headings = new HashSet<float>();
        // Takes 250 steps of 0.1 s, 25 s in all. It records each change of the first deer's state,
        // every state seen of the other animals and every heading of the deer.
        for (int second = 0; second < 250; second++)
        {
            Play.Do("wait 0.1");
            if (deerStates.Count == 0 || deerStates.Last() != deer.state) deerStates.Add(deer.state);
            others.Add("aurochs " + aurochs.state);
            others.Add("bear " + bear.state);
            others.Add("eagle " + eagle.state);
            headings.Add(deer.transform.rotation.eulerAngles.y);
        }
        // The deer's first four states come as idle, eat, walk, run, and its heading takes only
        // -90 or 90 degrees as it turns at the boundaries.
        Assert.Equal(new[] { EnemyAI.DeerStates.idle, EnemyAI.DeerStates.eat, EnemyAI.DeerStates.walk, EnemyAI.DeerStates.run }, deerStates.Take(4));
        Assert.Equal(new[] { "aurochs idle", "bear idle", "eagle idle", "aurochs walk", "bear roar", "eagle walk", "aurochs run", "bear walk", "eagle run", "bear run" }.OrderBy(s => s), others.OrderBy(s => s));
        Assert.Equal(new[] { -90f, 90f }, headings.OrderBy(h => h));

        // Eagle3 flies in wave 1 and eagle4 does not; eagle1 moves 3 units along x in a second.
        Assert.True(Play.Find("eagle3").activeInHierarchy);
        Assert.False(Play.Find("eagle4").activeInHierarchy);
        float x = Play.Find("eagle1").transform.position.x;
        Play.Do("wait 1");
        Assert.Equal(x + 3, Play.Find("eagle1").transform.position.x, 1);
    }

    [Fact]
    public void AShotMakesEveryDeerRunOff()
    {
        Play.StartWave(2);
        Play.Do("look 0 20", "key F");
        Assert.All(Play.Deer(2), d => Assert.Equal(EnemyAI.DeerStates.run, d.GetComponent<EnemyAI>().state));
    }

    [Fact]
    public void TheWavesTimerCountsDownAndWavesPositionPlacesItsObject()
    {
        Play.StartWave(1);
        Play.Do("wait 10");
        // The timeLeft label uses m:ss and reads 0:34 after 10 s, so it began near 44 s.
        Assert.Equal("0:34", Text("timeLeft"));
        Assert.Equal("(45.0, 3.0, 48.0)", Play.Find("WavesPosition").transform.position.ToString());
    }
}

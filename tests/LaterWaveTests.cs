/*
 * Starts waves from preset saved values, given as key=value strings after the wave number, and
 * plays them with Play.ClearWave and Play.Do. It then reads the saved PlayerPrefs and the
 * KillCounter and LevelButtons statics.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Waves past the first, and waves played again in one run: their ratings, clears and deer speeds.</summary>
public class LaterWaveTests
{
    [Fact]
    public void AWaveThreeRatingAlreadySavedAsThreeStarsIsNotWrittenAgain()
    {
        // A wave 3 rating of 3, already saved under 1stTimeWave3, stays 3 after a clear, and no
        // 3Wave3Star key is written.
        Play.StartWave(3, "FirstTime1=1", "Help=1", "WaveNo=3", "1stTimeWave3=3");
        Play.ClearWave(3);
        Assert.True(KillCounter.W3S1);
        Play.Do("click GUIButtons.Menu", "wait 0.1");
        Assert.Equal(3, PlayerPrefs.GetInt("1stTimeWave3"));
        Assert.False(PlayerPrefs.HasKey("3Wave3Star"));
    }

    [Fact]
    public void AWaveClearedEarlierInTheRunClearsAgain()
    {
        Play.StartWave(2);
        Play.ClearWave(2);
        Play.Do("click GUIButtons.Menu", "wait 0.1", "click MenuGUI.Play", "click MenuGUI.WaveMode", "click LevelButtons.Wave2", "click LevelButtons.Sniper", "click LevelButtons.LoadWaves", "wait 0.1");
        Play.ClearWave(2);
        Assert.Equal(3, LevelButtons.waveNum);
        Assert.True(Play.Shown("newWave"));
    }

    [Fact]
    public void DeerRunAtTheSpeedOfTheWaveReachedByPlay()
    {
        Play.StartWave(3);
        Play.ClearWave(3);
        Play.Do("wait 5");
        Play.ClearWave(4);
        Play.Do("wait 5");
        Assert.Equal(5, LevelButtons.waveNum);
        // Waits in frames of 0.02 s, up to 1000 (20 s), for a wave 5 deer to run. Its move over
        // one frame divided by 0.02 gives 13 units per second, to one decimal.
        for (int frame = 0; frame < 1000 && !Play.Deer(5).Any(d => d.GetComponent<EnemyAI>().state == EnemyAI.DeerStates.run); frame++) Play.Do("wait 0.02");
        GameObject deer = Play.Deer(5).First(d => d.GetComponent<EnemyAI>().state == EnemyAI.DeerStates.run);
        Vector3 from = deer.transform.position;
        Play.Do("wait 0.02");
        Assert.Equal(13, Vector3.Distance(from, deer.transform.position) / 0.02f, 1);
    }
}

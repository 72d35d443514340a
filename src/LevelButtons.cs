/*
 * Drives the wave-select menu. Each WaveN button stores the chosen wave in the static waveNum and
 * its time limit in KillCounter's static timer fields, then swaps the wave panel for the gun
 * panel. Choosing the sniper enables the load button while the rifle disables it. Loading shows a
 * loading panel and opens scene 1, where KillCounter.Start reads the stored wave.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButtons : MonoBehaviour {

    public static int waveNum;
    public GameObject SelectGunPanel;
    public GameObject loadingPanel;
    public GameObject WavePanel;
    public Button loadWaves;
    public GameObject sniperImage;
    public GameObject rifleImage;
    public GameObject purchaseFailedPanel;
    public GameObject purchasedPanel;
    // Use this for initialization
    void Start()
    {
        // The load button stays disabled until Sniper is pressed.
        loadWaves.interactable = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// KillCounter.Start replaces these limits with its own, one second longer for each wave, so 30
    /// becomes 31 and 130 becomes 131.
    /// </summary>
    public void Wave1()
    {
        waveNum = 1;
        KillCounter.totalTime = 30;
        KillCounter.timer = 30;
        WavePanel.SetActive(false);
        SelectGunPanel.SetActive(true);

    }

    public void Wave2()
    {
        waveNum = 2;
        KillCounter.totalTime = 45.0f;
        KillCounter.timer = 45.0f;
        WavePanel.SetActive(false);
        SelectGunPanel.SetActive(true);

    }

    public void Wave3()
    {
        waveNum = 3;
        KillCounter.totalTime = 60;
        KillCounter.timer = 60;
        WavePanel.SetActive(false);
        SelectGunPanel.SetActive(true);
    }

    public void Wave4()
    {
        waveNum = 4;
        KillCounter.totalTime = 75;
        KillCounter.timer =75;
        WavePanel.SetActive(false);
        SelectGunPanel.SetActive(true);
    }
    public void Wave5()
    {
        waveNum = 5;
        KillCounter.totalTime = 90;
        KillCounter.timer = 90;
        WavePanel.SetActive(false);
        SelectGunPanel.SetActive(true);
    }

    public void Wave6()
    {
        waveNum = 6;
        KillCounter.totalTime = 100;
        KillCounter.timer = 100;
        WavePanel.SetActive(false);
        SelectGunPanel.SetActive(true);
    }
    public void Wave7()
    {
        waveNum = 7;
        KillCounter.totalTime = 115;
        KillCounter.timer = 115;
        WavePanel.SetActive(false);
        SelectGunPanel.SetActive(true);
    }
    public void Wave8()
    {
        waveNum = 8;
        KillCounter.totalTime = 130;
        KillCounter.timer = 130;
        WavePanel.SetActive(false);
        SelectGunPanel.SetActive(true);
    }
    public void Sniper()
    {
        sniperImage.SetActive(true);
        rifleImage.SetActive(false);
        loadWaves.interactable = true;
    }
    public void Rifle()
    {
        sniperImage.SetActive(false);
        rifleImage.SetActive(true);
        loadWaves.interactable = false;
    }

    public void LoadWaves()
    {
        SelectGunPanel.SetActive(false);
        loadingPanel.SetActive(true);
        Application.LoadLevel(1);



    }


    /// <summary>
    /// Pressing this button always leads to the purchase-failed panel.
    /// </summary>
    public void Coins()
    {
        SelectGunPanel.SetActive(false);
        purchaseFailedPanel.SetActive(true);

    }

    /// <summary>
    /// Returns to gun selection from either purchase result panel, hiding whichever is open.
    /// </summary>
    public void CoinsOK()
    {
        SelectGunPanel.SetActive(true);
        if (purchaseFailedPanel.activeSelf)
        {
            purchaseFailedPanel.SetActive(false);
        }
        if (purchasedPanel.activeSelf)
        {
            purchasedPanel.SetActive(false);
        }
    }

}

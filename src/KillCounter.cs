/*
 * Runs each wave of the level. Start sets the kill target and time limit for the wave stored in
 * LevelButtons.waveNum. Update counts the timer down, shows a star rating from the share of time
 * left and checks the static killCounter against each wave's target. Reaching a target freezes the
 * clock, advances the WaveNo progress key and waveNum, and starts a WaitN coroutine that sets the
 * next wave's time and objects five seconds later. A count of 15 starts Victory, while running out
 * of time shows the failed panel and stops time; GUIButtons, HelpingButtons and LevelButtons share
 * its static fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class KillCounter : MonoBehaviour
{
    bool wave1 = false;
    /// <summary>
    /// Kills in the current wave, compared in Update against the targets 2, 3, 5, 7, 9, 11, 13 and
    /// 15 and reset to 0 on each clear, restart and menu return.
    /// </summary>
    public static int killCounter;
    /// <summary>
    /// obj1 to obj8 are the objects turned on for waves 1 to 8: obj1 by Start, the rest by Wait1 to
    /// Wait7.
    /// </summary>
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;
    public GameObject obj5;
    public GameObject obj6;
    public GameObject obj7;
    public GameObject obj8;
    /// <summary>
    /// extraobj1 to extraobj8 are turned off as waves 1 to 8 end, in Wait1 to Wait7 and Victory,
    /// but not while a headshot is playing.
    /// </summary>
    public GameObject extraobj1;
    public GameObject extraobj2;
    public GameObject extraobj3;
    public GameObject extraobj4;
    public GameObject extraobj5;
    public GameObject extraobj6;
    public GameObject extraobj7;
    public GameObject extraobj8;
    public static bool wave2 = false;
    public static bool wave3 = false;
    public static bool wave4 = false;
    public static bool wave5 = false;
    public static bool wave6 = false;
    public static bool wave7 = false;
    public static bool wave8 = false;
    /// <summary>
    /// Must be true for the clock to run and for Victory to start; Start, GUIButtons.HelpButt and
    /// HelpingButtons raise it.
    /// </summary>
    public static bool finalButtonpressed = true;
    /// <summary>
    /// WnS1, WnS2 and WnS3 record the star band each wave was cleared in; S1 is the band from 50
    /// up, S2 the 40 to 50 band, S3 the below-40 band.
    /// </summary>
    public static bool W1S1;
    public static bool W1s2;
    public static bool W1S3;
    /// <summary>
    /// Set when wave 1's target is reached; Start also reads it, and Update uses it to store the
    /// wave's rating.
    /// </summary>
    public bool wave1Clear = false;

    public static bool W2S1;
    public static bool W2s2;
    public static bool W2S3;
    public bool wave2Clear = false;

    public bool wave3Clear = false;
    public static bool W3S1;
    public static bool W3s2;
    public static bool W3S3;


    public static bool W4S1;
    public static bool W4s2;
    public static bool W4S3;
    public bool wave4Clear;

    public static bool W5S1;
    public static bool W5s2;
    public static bool W5S3;
    public bool wave5Clear;

    public static bool W6S1;
    public static bool W6s2;
    public static bool W6S3;
    public bool wave6Clear;


    public static bool W7S1;
    public static bool W7s2;
    public static bool W7S3;
    public bool wave7Clear;

    public static bool W8S1;
    public static bool W8s2;
    public static bool W8S3;
    public bool wave8Clear;
    /// <summary>
    /// True from a wave clear until its WaitN coroutine ends five seconds later, which holds the
    /// clock still between waves.
    /// </summary>
    bool waiting = false;

    public GameObject emergencyPanel;
    public GameObject HUDPanel;
    public GameObject FailedPanel;
    public GameObject PassedPanel;
    /// <summary>
    /// totalTime is the current wave's full limit and timer the seconds left; both are static so
    /// LevelButtons can set them before the scene loads, and CalcPerc divides one by the other.
    /// </summary>
    public static float totalTime;
    public static float timer;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    /// <summary>
    /// Raised by GameCompleted; GUIButtons.Restart reads it to start again from wave 1 and clears
    /// it.
    /// </summary>
    public static bool GameOver;
    private bool wave1Check = false;
    private bool wave2Check = false;
    private bool wave3Check = false;
    private bool wave4Check = false;
    private bool wave5Check = false;
    private bool wave6Check = false;
    private bool wave7Check = false;
    private bool wave8Check = false;
    public Material skybox1;
    public Material skybox2;
    public Material skybox3;
    /// <summary>
    /// Image shown during the five-second pause between waves.
    /// </summary>
    public Image newWave;
    public Text timeLabel;
    public Text killed;
    public Text toKill;
    /// <summary>
    /// Its zoom is turned off at the start of each WaitN pause.
    /// </summary>
    public ZoomInOut zoomClass;
    public GameObject menuButton;
    public GameObject RestartButton;
    public GameObject passedMenuButton;
    public GameObject passedRestartButton;
    /// <summary>
    /// Both are reset in Start; while either is true, Update shows the interstitial ad once it has
    /// loaded.
    /// </summary>
    public static bool missionPassed = false;
    public static bool missionFailed = false;
    // Use this for initialization
    void Start()
    {
        // Static fields keep their values across scene loads, so these resets are needed for a
        // restart or a return from the menu to begin clean.
        missionPassed = false;
        missionFailed = false;
        wave2 = wave3 = wave4 = wave5 = wave6 = wave7 = false;
        // Loaded here so the ad can be ready when Update checks IsLoaded at the mission's end.
        MoodyGoogleAdmobScript.loadInterstitialGP();
        finalButtonpressed = true;
        Time.timeScale = 1;
        // WaveNo is the stored wave progress, raised by one each time the wave equal to it is
        // cleared; a first run starts it at 1.
        if(!PlayerPrefs.HasKey("WaveNo"))
        {
            PlayerPrefs.SetInt("WaveNo",1);
        }
        emergencyPanel.SetActive(false);
        // A waveNum of 0, the static default, is treated as wave 1: a target of 2 kills, 31
        // seconds and obj1 active.
        if (LevelButtons.waveNum == 1||LevelButtons.waveNum==0)
        {
            toKill.text = "/ 2";
            LevelButtons.waveNum = 1;
            timer = totalTime = 31;
            obj1.SetActive(true);
        }
        // These are separate ifs, so when more than one matches, the last one's text and times
        // stand.
        if (LevelButtons.waveNum == 2 || wave1Clear)
        {
            toKill.text = "/ 3";
            totalTime = 46;
            timer = 46;
        }
        if (LevelButtons.waveNum == 3 || wave2Clear)
        {
            toKill.text = "/ 5";
            totalTime = 61;
            timer= 61;
        }
        if (LevelButtons.waveNum ==4 || wave3Clear)
        {
            toKill.text = "/ 7";
            totalTime = 76;
            timer = 76;
        }
        if (LevelButtons.waveNum == 5|| wave4Clear)
        {
            toKill.text = "/ 9";
            totalTime = 91;
            timer= 91;
        }
        if (LevelButtons.waveNum == 6 || wave5Clear)
        {
            toKill.text = "/ 11";
            totalTime = 101.0f;
            timer=101.0f;
        }
        if (LevelButtons.waveNum == 7|| wave6Clear)
        {
            toKill.text = "/ 13";
            totalTime = 116;
            timer = 116;
        }
        if (LevelButtons.waveNum ==8 || wave7Clear)
        {
            toKill.text = "/ 15";
            totalTime = 131;
            timer = 131;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Checked on every frame after the mission ends, so the ad shows as soon as it has loaded.
        if(missionPassed||missionFailed)
        {
            if(MoodyGoogleAdmobScript.interstitialGP.IsLoaded())
            {
                MoodyGoogleAdmobScript.interstitialGP.Show();
            }
        }
        killed.text = killCounter.ToString();
        // Time-out: hides the HUD, shows the failed panel and, one second later, the menu and
        // restart buttons with time stopped.
        if (timer <= 0.01f)
        {
            HUDPanel.SetActive(false);
            FailedPanel.SetActive(true);
            missionFailed = true;
            Invoke("ShowButtons",1);
            timer = 0;


        }


        // Delete clears every saved PlayerPrefs key, including wave progress and the help flags.
        if (Input.GetKeyUp(KeyCode.Delete))
        {
            PlayerPrefs.DeleteAll();
            Debug.Log("Database cleared");
        }


        // CalcPerc returns a whole percent. Above 60 turns all three stars on, 41 to 49 hides the
        // third, and below 40 hides the second and third; other values leave the stars as they
        // were. For example, 25 of 41 seconds left gives 60, so nothing changes.
        if(CalcPerc()>60)
        {
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
        }
        if(CalcPerc()<50&&CalcPerc()>40)
        {
            star3.SetActive(false);
        }
         if(CalcPerc()<40)
        {
            star2.SetActive(false);
            star3.SetActive(false);
        }
        // The clock runs only while the game is unpaused, no headshot is playing, no wave change
        // is pending, the first-time help has been dismissed (FirstTime1 is 1) and
        // finalButtonpressed is true.
        if (timer>=0 && Time.timeScale == 1 && !SniperScript.wasHeadShot && !SniperScript.headShot && !waiting && PlayerPrefs.GetInt("FirstTime1")==1&&finalButtonpressed)
        {
            timer -= Time.deltaTime;
            // Minutes and seconds, each truncated: 75.4 seconds gives 01:15.
            timeLabel.text = ((int)(timer / 60)).ToString("00") + ":" + ((int)(timer % 60)).ToString("00");
        }
        // Below 15 seconds the warning panel appears and the label turns red; each clear hides the
        // panel again.
        if (timer < 15)
        {
            emergencyPanel.SetActive(true);
            timeLabel.color = Color.red;
        }
        else
        {
            timeLabel.color = Color.yellow;
        }
        // Each wave's rating is stored once, guarded by its waveNCheck flag, as the stars show it:
        // three from 50 up, two from 40 up, else one.
        if (wave1Clear && CalcPerc() >= 50 && !wave1Check)
        {
            W1S1 = true;
            Debug.Log("In wis1");
            wave1Check = true;
        }
        else if (wave1Clear && (CalcPerc() < 50 && CalcPerc() >=40)&& !wave1Check)
        {
            W1s2 = true;
            Debug.Log("In wis2");
            wave1Check = true;
        }
        else if (wave1Clear && CalcPerc() <40 && !wave1Check)
        {
            W1S3 = true;
            Debug.Log("In wis3");
            wave1Check = true;
        }
        ////wave 2//
        if (wave2Clear && CalcPerc() >= 50&&!wave2Check)
        {
            W2S1 = true;
            Debug.Log("In w2s1");
            wave2Check = true;
        }
        if (wave2Clear &&(CalcPerc() < 50 &&CalcPerc()>=40) && !wave2Check)
        {
            W2s2 = true;
            Debug.Log("In w2s2");
            wave2Check = true;
        }
        if(wave2Clear && CalcPerc() <40&& !wave2Check)
        {
            W2S3 = true;
            wave2Check = true;
            Debug.Log("In w2s3");
        }


        //Wave3/
        if (wave3Clear && CalcPerc() >= 50 && !wave3Check)
        {
            W3S1 = true;
            Debug.Log("In w3s1");
            wave3Check = true;
        }
        if (wave3Clear && (CalcPerc() < 50 &&CalcPerc()>=40) && !wave3Check)
        {
            W3s2 = true;
            Debug.Log("In w3s2");
            wave3Check = true;
        }
        if (wave3Clear && CalcPerc() < 40&& !wave3Check)
        {
            W3S3 = true;
            Debug.Log("In w3s3");
            wave3Check = true;
        }
        //Wave 4
        if (wave4Clear && CalcPerc() >= 50 && !wave4Check)
        {
            W4S1 = true;
            wave4Check = true;
        }
        if (wave4Clear && (CalcPerc() < 50 && CalcPerc()>=40) && !wave4Check)
        {
            W4s2 = true;
            wave4Check = true;
        }
        if (wave4Clear && CalcPerc() < 40 && !wave4Check)
        {
            W4S3 = true;
            wave4Check = true;
        }
        //wave 5
        if (wave5Clear && CalcPerc() >= 50 && !wave5Check)
        {
            W5S1 = true;
            wave5Check = true;
        }
        if (wave5Clear && (CalcPerc() < 50 && CalcPerc()>=40) && !wave5Check)
        {
            W5s2 = true;
            wave5Check = true;
        }
        if (wave5Clear && CalcPerc() < 40 && !wave5Check)
        {
            W5S3 = true;
            wave5Check = true;
        }
        //wave 6
        if (wave6Clear && CalcPerc() >= 50 && !wave6Check)
        {
            W6S1 = true;
            wave6Check = true;
        }
        if (wave6Clear && (CalcPerc() < 50 && CalcPerc()>=40) && !wave6Check)
        {
            W6s2 = true;
            wave6Check = true;
        }
        if (wave6Clear && CalcPerc() < 40 && !wave6Check)
        {
            W6S3 = true;
            wave6Check = true;
        }
        //wave7
        if (wave7Clear && CalcPerc() >= 50 && !wave7Check)
        {
            W7S1 = true;
            wave7Check = true;
        }
        if (wave7Clear && (CalcPerc() < 50 && CalcPerc()>=40) && !wave7Check)
        {
            W7s2 = true;
            wave7Check = true;

        }
        if (wave7Clear && CalcPerc() < 40 && !wave7Check)
        {
            W7S3 = true;
            wave7Check = true;
        }
        //wave8
        if (wave8Clear && CalcPerc() >= 50 && !wave8Check)
        {
            W8S1 = true;
            wave8Check = true;
            UnityEngine.Debug.Log("Wave8check is true");
        }
        if (wave8Clear && (CalcPerc() < 50 && CalcPerc()>=40) && !wave8Check)
        {
            wave8Check = true;
            W8s2 = true;

        }
        if (wave8Clear && CalcPerc() < 40 && !wave8Check)
        {
            W8S3 = true;
            wave8Check = true;
        }
        // Because killCounter returns to 0 on each clear, a case runs only on the frame its target
        // is hit. The waveNum check ties each target to its own wave: in wave 3 the count passes 2
        // and 3, but those cases need waveNum 1 or 2.
        switch(killCounter)
        {
            case 2:
                // wave1 guards wave 1 once per scene; waves 2 to 7 use static flags that Start
                // resets, so each wave clears once per run.
                if (wave1 == false && LevelButtons.waveNum == 1)
                {
                    // Clear sequence: waiting freezes the clock and all stars show. The progress
                    // key advances only if it equals this wave (or 0 for wave 1), so replaying an
                    // earlier wave leaves it unchanged.
                    waiting = true;
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    wave1Clear = true;
                    if((PlayerPrefs.GetInt("WaveNo"))==1||(PlayerPrefs.GetInt("WaveNo"))==0)
                    {
                        PlayerPrefs.SetInt("WaveNo", 2);
                        UnityEngine.Debug.Log("PPrefs in wave 1 :"+PlayerPrefs.GetInt("WaveNo"));
                    }
                    emergencyPanel.SetActive(false);
                    // Each clear refills sniperBullets to 4.
                    SniperScript.sniperBullets = 4;
                    StartCoroutine("Wait1");
                    toKill.text = "/ 3";
                    // waveNum moves to the next wave now, while that wave's time and objects
                    // arrive only when Wait1 finishes.
                    LevelButtons.waveNum++;
                    killCounter =0;
                    wave1 = true;
                }
            break;
            case 3:
                if (!wave2 && LevelButtons.waveNum == 2)
                {
                    waiting = true;
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    wave2Clear = true;
                    if((PlayerPrefs.GetInt("WaveNo"))==2)
                    {
                        PlayerPrefs.SetInt("WaveNo", 3);
                        UnityEngine.Debug.Log("PPrefs k value in W2 : " + PlayerPrefs.GetInt("WaveNo"));
                    }
                    SniperScript.sniperBullets = 4;
                    emergencyPanel.SetActive(false);
                    toKill.text = "/ 5";
                    StartCoroutine("Wait2");
                    LevelButtons.waveNum++;
                    killCounter = 0;
                    wave2 = true;
                }
                break;
            case 5:
                if (!wave3 && LevelButtons.waveNum == 3)
                {
                    waiting = true;
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    wave3Clear = true;
                    if((PlayerPrefs.GetInt("WaveNo"))==3)
                    {
                        PlayerPrefs.SetInt("WaveNo", 4);
                        UnityEngine.Debug.Log("PPrefs ka value  in W3 : " + PlayerPrefs.GetInt("WaveNo"));
                    }
                    SniperScript.sniperBullets = 4;
                    emergencyPanel.SetActive(false);
                    toKill.text = "/ 7";
                    StartCoroutine("Wait3");
                    LevelButtons.waveNum++;
                    killCounter = 0;
                    wave3 = true;
                }
                break;
        case 7:
                if (!wave4 && LevelButtons.waveNum == 4)
                {
                    waiting = true;
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    wave4Clear = true;
                    if((PlayerPrefs.GetInt("WaveNo"))==4)
                    {
                        PlayerPrefs.SetInt("WaveNo", 5);
                        UnityEngine.Debug.Log("PPrefs  in W4 :" + PlayerPrefs.GetInt("WaveNo"));
                    }
                    toKill.text = "/ 9";
                    emergencyPanel.SetActive(false);
                    SniperScript.sniperBullets = 4;
                    StartCoroutine("Wait4");
                    LevelButtons.waveNum++;
                    killCounter = 0;
                    wave4 = true;
                }
                break;
            case 9:
                if (!wave5 && LevelButtons.waveNum == 5)
                {
                    waiting = true;
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    wave5Clear = true;
                    if((PlayerPrefs.GetInt("WaveNo"))==5)
                    {
                        PlayerPrefs.SetInt("WaveNo", 6);
                        UnityEngine.Debug.Log("PPrefs ka value  in W5 : " + PlayerPrefs.GetInt("WaveNo"));
                    }
                    SniperScript.sniperBullets = 4;
                    toKill.text = "/ 11";
                    emergencyPanel.SetActive(false);
                    StartCoroutine("Wait5");
                    LevelButtons.waveNum++;
                    killCounter = 0;
                    wave5 = true;
                }
                break;
            case 11:
                if (!wave6 && LevelButtons.waveNum == 6)
                {
                    waiting = true;
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    wave6Clear = true;
                    if((PlayerPrefs.GetInt("WaveNo"))==6)
                    {
                        PlayerPrefs.SetInt("WaveNo", 7);
                        UnityEngine.Debug.Log("PPrefs ka value  in W6 : " + PlayerPrefs.GetInt("WaveNo"));
                    }
                    SniperScript.sniperBullets = 4;
                    emergencyPanel.SetActive(false);
                    toKill.text = "/ 13";
                    StartCoroutine("Wait6");
                    LevelButtons.waveNum++;
                    killCounter = 0;
                    wave6 = true;
                }
                break;
            case 13:
                if (!wave7 && LevelButtons.waveNum == 7)
                {
                    waiting = true;
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    wave7Clear = true;
                    if((PlayerPrefs.GetInt("WaveNo"))==7)
                    {
                        PlayerPrefs.SetInt("WaveNo", 8);
                        UnityEngine.Debug.Log("PPrefs ka value in W7 : " + PlayerPrefs.GetInt("WaveNo"));
                    }
                    SniperScript.sniperBullets = 4;
                    toKill.text = "/ 15";
                    emergencyPanel.SetActive(false);
                    StartCoroutine("Wait7");
                    LevelButtons.waveNum++;
                    killCounter = 0;
                    wave7 = true;
                }
                break;



            case 15:

                // Victory starts once, when no headshot is playing; lowering finalButtonpressed
                // stops the clock until the scene is loaded again.
                wave8Clear = true;
                
                    UnityEngine.Debug.Log("Bas ker dy zaalim aadmi");
                if (!SniperScript.wasHeadShot && finalButtonpressed)
                {
                    finalButtonpressed = false;
                    StartCoroutine("Victory");
                }
                break;
        }

    }
    /// <summary>
    /// Pause after wave 1: turns the zoom off and shows the newWave image for five seconds of
    /// scaled time, so pausing lengthens it. It then gives wave 2 its time and swaps in skybox2 and
    /// obj2 in place of obj1 and extraobj1.
    /// </summary>
    public System.Collections.IEnumerator Wait1()
    {
        zoomClass.TurnOffZoom();
        newWave.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        waiting = false;
        // Reaching wave 2 by play gives 41 seconds, while choosing it in the menu gives Start's
        // 46. The timer and waiting are reset even when a headshot is playing; only the scene swap
        // is skipped then.
        timer = 41;
        totalTime = 41;
        emergencyPanel.SetActive(false);
        newWave.gameObject.SetActive(false);
        if (!SniperScript.wasHeadShot)
        {
            RenderSettings.skybox = skybox2;
            obj2.SetActive(true);
            obj1.SetActive(false);
            extraobj1.SetActive(false);
        }
    }
    /// <summary>
    /// Same pattern for wave 3: 56 seconds, obj3 on and extraobj2 off, with no skybox change.
    /// </summary>
    public System.Collections.IEnumerator Wait2()
    {
        zoomClass.TurnOffZoom();
        newWave.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        waiting = false;
        timer = 56;
        totalTime = 56;
        emergencyPanel.SetActive(false);
        newWave.gameObject.SetActive(false);
        if (!SniperScript.wasHeadShot)
        {
            obj3.SetActive(true);
            extraobj2.SetActive(false);

        }

    }
    /// <summary>
    /// Wave 4: 71 seconds, skybox3, obj4 on and extraobj3 off.
    /// </summary>
    public System.Collections.IEnumerator Wait3()
    {
        zoomClass.TurnOffZoom();
        newWave.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        waiting = false;
        timer = 71;
        totalTime = 71;
        emergencyPanel.SetActive(false);
        newWave.gameObject.SetActive(false);
        if (!SniperScript.wasHeadShot)
        {
            RenderSettings.skybox = skybox3;
            obj4.SetActive(true);
            extraobj3.SetActive(false);

        }

    }
    /// <summary>
    /// Wave 5: 81 seconds, obj5 on and extraobj4 off.
    /// </summary>
    public System.Collections.IEnumerator Wait4()
    {
        zoomClass.TurnOffZoom();
        newWave.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        waiting = false;
        timer = 81;
        totalTime = 81;
        emergencyPanel.SetActive(false);
        newWave.gameObject.SetActive(false);
        if (!SniperScript.wasHeadShot)
        {
            obj5.SetActive(true);
            extraobj4.SetActive(false);

        }

    }
    /// <summary>
    /// Wave 6: 86 seconds, obj6 on and extraobj5 off.
    /// </summary>
    public System.Collections.IEnumerator Wait5()
    {
        zoomClass.TurnOffZoom();
        newWave.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        waiting = false;
        timer = 86;
        totalTime = 86;
        emergencyPanel.SetActive(false);
        newWave.gameObject.SetActive(false);
        if (!SniperScript.wasHeadShot)
        {
            obj6.SetActive(true);
            extraobj5.SetActive(false);
        }
    }
    /// <summary>
    /// Wave 7: 96 seconds, skybox1, obj7 on and extraobj6 off.
    /// </summary>
    public System.Collections.IEnumerator Wait6()
    {
        zoomClass.TurnOffZoom();
        newWave.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        waiting = false;
        timer = 96.0f;
        totalTime = 96.0f;
        emergencyPanel.SetActive(false);
        newWave.gameObject.SetActive(false);
        if (!SniperScript.wasHeadShot)
        {
            RenderSettings.skybox = skybox1;
            obj7.SetActive(true);
            extraobj6.SetActive(false);

        }

    }
    /// <summary>
    /// Wave 8: 101 seconds, obj8 on and extraobj7 off.
    /// </summary>
    public System.Collections.IEnumerator Wait7()
    {
        zoomClass.TurnOffZoom();
        newWave.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        waiting = false;
        timer = 101;
        totalTime = 101;
        emergencyPanel.SetActive(false);
        newWave.gameObject.SetActive(false);
        if (!SniperScript.wasHeadShot)
        {

            obj8.SetActive(true);
            extraobj7.SetActive(false);

        }

    }
    /// <summary>
    /// After two seconds, clears waiting and schedules GameCompleted two seconds later. The passed
    /// panel therefore appears about four seconds after the last kill, and its buttons one second
    /// after that.
    /// </summary>
    public System.Collections.IEnumerator Victory()
    {
        yield return new WaitForSeconds(2);
        waiting = false;
        wave8Clear = true;
        Invoke("GameCompleted", 2);
        UnityEngine.Debug.Log("Game Over");
        if (!SniperScript.wasHeadShot)
        {

            
            extraobj8.SetActive(false);

        }
    }
    /// <summary>
    /// Percent of time left, truncated by the int cast: 20 of 31 seconds is 64.5, which gives 64.
    /// </summary>
    public static float CalcPerc()
    {
        return (int)((timer / totalTime) * 100);
    }
    /// <summary>
    /// Shows the passed panel and sets missionPassed so Update shows the ad. It raises GameOver so
    /// GUIButtons.Restart starts again from wave 1, and its buttons follow a second later.
    /// </summary>
    public void GameCompleted()
    {
        HUDPanel.SetActive(false);
        PassedPanel.SetActive(true);
        missionPassed = true;
        Invoke("ShowPassedButtons",1);
        GameOver = true; 
    }
    /// <summary>
    /// Shows the failed screen's buttons and stops time; GUIButtons.Restart and Menu set timeScale
    /// back to 1.
    /// </summary>
    public void ShowButtons()
    {
        Debug.Log("ShowingButtons");
        menuButton.SetActive(true);
        RestartButton.SetActive(true);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Unlike ShowButtons, leaves time running.
    /// </summary>
    public void ShowPassedButtons()
    {
        passedMenuButton.SetActive(true);
        passedRestartButton.SetActive(true);

    }


}

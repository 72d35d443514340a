using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts down a 45-second wave timer and shows it as minutes:seconds.
/// </summary>
public class Waves : MonoBehaviour {
    public Text timeLeft;
    /// <summary>
    /// Static so other scripts can read or reset the time without a reference to this component.
    /// </summary>
    public static float timer;
    // Use this for initialization
    void Start () {
       timer = 45f;
    }
    // Update is called once per frame
    void Update () {
        if (Waves.timer > 0)
            {
            Waves.timer -= Time.deltaTime;
            // Seconds are zero-padded, so 65 seconds shows as "1:05"; the last frame can also go
            // slightly below zero.
            timeLeft.text = (((int)Waves.timer / 60)).ToString() + ":" + (((int)Waves.timer % 60)).ToString("00");
        }


    }
}

/*
 * Shows and stores one to three stars for each of eight waves. Start writes 0 to a per-wave rank
 * key "1stTimeWaveN" if it is absent. It then reads each wave's flags "NWave3Star", "NWave2Star"
 * and "NWave1Star" and activates the matching star objects, checking the highest flag first.
 * Update saves PlayerPrefs, then reads static flags on KillCounter; a set flag writes the wave's
 * rank (3, 2 or 1) and star flag and shows the star objects. The rank stops a lower result from
 * replacing a higher one: the two-star and one-star branches run only while the stored rank is
 * below 3 or 2.
 */
using UnityEngine;

public class Stars : MonoBehaviour {
    /// <summary>
    /// Three star objects per wave for waves 1 to 4. Going by how they are toggled, S1 is the first
    /// star and is shown for any result, s2 is the second and is shown for two or three stars, and
    /// S3 is the third and is shown only for three.
    /// </summary>
    public GameObject W1S1, W1s2, W1S3, W2S1, W2s2, W2S3, W3S1, W3s2, W3S3, W4S1, W4s2, W4S3;
    /// <summary>
    /// The same three objects per wave for waves 5 to 8, with the same roles.
    /// </summary>
    public GameObject W5S1, W5s2, W5S3, W6S1, W6s2, W6S3, W7S1, W7s2, W7S3, W8S1, W8s2, W8S3;
    // Use this for initialization
    void Start () {
        
        // Writes 0 only when a rank key is absent, so an existing rank survives every scene start.
        // GetInt on a missing key would also return 0, but after this HasKey reports the key as
        // present.
        if (!PlayerPrefs.HasKey("1stTimeWave1"))
        {
            PlayerPrefs.SetInt("1stTimeWave1", 0);
        }
        if (!PlayerPrefs.HasKey("1stTimeWave2"))
        {
            PlayerPrefs.SetInt("1stTimeWave2", 0);
        }
        if (!PlayerPrefs.HasKey("1stTimeWave3"))
        {
            PlayerPrefs.SetInt("1stTimeWave3", 0);
        }
        if (!PlayerPrefs.HasKey("1stTimeWave4"))
        {
            PlayerPrefs.SetInt("1stTimeWave4", 0);
        }
        if (!PlayerPrefs.HasKey("1stTimeWave5"))
        {
            PlayerPrefs.SetInt("1stTimeWave5", 0);
        }
        if (!PlayerPrefs.HasKey("1stTimeWave6"))
        {
            PlayerPrefs.SetInt("1stTimeWave6", 0);
        }
        if (!PlayerPrefs.HasKey("1stTimeWave7"))
        {
            PlayerPrefs.SetInt("1stTimeWave7", 0);
        }
        if (!PlayerPrefs.HasKey("1stTimeWave8"))
        {
            PlayerPrefs.SetInt("1stTimeWave8", 0);
        }
        // For each wave the else-if chain shows the highest stored result. This file only ever
        // sets these flags to 1 and never clears them, so after earning two and then three stars
        // both flags are 1 and the three-star branch wins. If no flag is 1, the objects stay as
        // the scene set them.
        if (PlayerPrefs.GetInt("1Wave3Star") == 1)
            {
                W1S1.SetActive(true);
                W1s2.SetActive(true);
                W1S3.SetActive(true);
            }
            
             else if (PlayerPrefs.GetInt("1Wave2Star") == 1)
            {
                // Reached only when the three-star flag is not 1, so the third star is hidden
                // here.
                W1S1.SetActive(true);
                W1s2.SetActive(true);
                W1S3.SetActive(false);
            }
             else if (PlayerPrefs.GetInt("1Wave1Star") == 1)
            {
                // One star: only the first object stays active.
                W1S1.SetActive(true);
                W1s2.SetActive(false);
                W1S3.SetActive(false);
            }
        // Wave 2 follows the same chain and also logs which branch ran.
        if (PlayerPrefs.GetInt("2Wave3Star") == 1)
            {
              // Logs the key name followed by its value, which is 1 in this branch, giving for
              // example "2Wave3Star1".
              Debug.Log("2Wave3Star" +PlayerPrefs.GetInt("2Wave3Star"));
                W2S1.SetActive(true);
                W2s2.SetActive(true);
                W2S3.SetActive(true);
            }
        else if (PlayerPrefs.GetInt("2Wave2Star") == 1)
            {
              Debug.Log("2Wave2Star" +PlayerPrefs.GetInt("2Wave2Star"));
                W2S1.SetActive(true);
                W2s2.SetActive(true);
                W2S3.SetActive(false);
            }
        else if (PlayerPrefs.GetInt("2Wave1Star") == 1)
            {
              Debug.Log("2Wave1Star" +PlayerPrefs.GetInt("2Wave1Star"));
                W2S1.SetActive(true);
                W2s2.SetActive(false);
                W2S3.SetActive(false);
            }
        // Waves 3 to 8 repeat the wave 2 pattern, each with its own keys and objects.
        if (PlayerPrefs.GetInt("3Wave3Star") == 1)
            {
              Debug.Log("3Wave3Star" +PlayerPrefs.GetInt("3Wave3Star"));
                W3S1.SetActive(true);
                W3s2.SetActive(true);
                W3S3.SetActive(true);
            }
        else if (PlayerPrefs.GetInt("3Wave2Star") == 1)
            {
              Debug.Log("3Wave2Star" +PlayerPrefs.GetInt("3Wave2Star"));
                W3S1.SetActive(true);
                W3s2.SetActive(true);
                W3S3.SetActive(false);
            }
        else if (PlayerPrefs.GetInt("3Wave1Star") == 1)
            {
              Debug.Log("3Wave1Star" +PlayerPrefs.GetInt("3Wave1Star"));
                W3S1.SetActive(true);
                W3s2.SetActive(false);
                W3S3.SetActive(false);
            }
        if (PlayerPrefs.GetInt("4Wave3Star") == 1)
            {
              Debug.Log("4Wave3Star" +PlayerPrefs.GetInt("4Wave3Star"));
                W4S1.SetActive(true);
                W4s2.SetActive(true);
                W4S3.SetActive(true);
            }
        else if (PlayerPrefs.GetInt("4Wave2Star") == 1)
            {
              Debug.Log("4Wave2Star" +PlayerPrefs.GetInt("4Wave2Star"));
                W4S1.SetActive(true);
                W4s2.SetActive(true);
                W4S3.SetActive(false);
            }
        else if (PlayerPrefs.GetInt("4Wave1Star") == 1)
            {
              Debug.Log("4Wave1Star" +PlayerPrefs.GetInt("4Wave1Star"));
                W4S1.SetActive(true);
                W4s2.SetActive(false);
                W4S3.SetActive(false);
            }
         if (PlayerPrefs.GetInt("5Wave3Star") == 1)
            {
              Debug.Log("5Wave3Star" +PlayerPrefs.GetInt("5Wave3Star"));
                W5S1.SetActive(true);
                W5s2.SetActive(true);
                W5S3.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("5Wave2Star") == 1)
            {
              Debug.Log("5Wave2Star" +PlayerPrefs.GetInt("5Wave2Star"));
                W5S1.SetActive(true);
                W5s2.SetActive(true);
                W5S3.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("5Wave1Star") == 1)
            {
              Debug.Log("5Wave1Star" +PlayerPrefs.GetInt("5Wave1Star"));
                W5S1.SetActive(true);
                W5s2.SetActive(false);
                W5S3.SetActive(false);
            }
        if (PlayerPrefs.GetInt("6Wave3Star") == 1)
            {
              Debug.Log("6Wave3Star" +PlayerPrefs.GetInt("6Wave3Star"));
                W6S1.SetActive(true);
                W6s2.SetActive(true);
                W6S3.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("6Wave2Star") == 1)
  {
    Debug.Log("6Wave2Star" +PlayerPrefs.GetInt("6Wave2Star"));
                W6S1.SetActive(true);
                W6s2.SetActive(true);
                W6S3.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("6Wave1Star") == 1)
            {
              Debug.Log("6Wave1Star" +PlayerPrefs.GetInt("6Wave1Star"));
                W6S1.SetActive(true);
                W6s2.SetActive(false);
                W6S3.SetActive(false);
            }
         if (PlayerPrefs.GetInt("7Wave3Star") == 1)
            {
              Debug.Log("7Wave3Star" +PlayerPrefs.GetInt("7Wave3Star"));
                W7S1.SetActive(true);
                W7s2.SetActive(true);
                W7S3.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("7Wave2Star") == 1)
            {
              Debug.Log("7Wave2Star" +PlayerPrefs.GetInt("7Wave2Star"));
                W7S1.SetActive(true);
                W7s2.SetActive(true);
                W7S3.SetActive(false);
            }
           else if  (PlayerPrefs.GetInt("7Wave1Star") == 1)
            {
              Debug.Log("7Wave1Star" +PlayerPrefs.GetInt("7Wave1Star"));
                W7S1.SetActive(true);
                W7s2.SetActive(false);
                W7S3.SetActive(false);
            }
         if (PlayerPrefs.GetInt("8Wave3Star") == 1)
            {
              Debug.Log("8Wave3Star" +PlayerPrefs.GetInt("8Wave3Star"));
                W8S1.SetActive(true);
                W8s2.SetActive(true);
                W8S3.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("8Wave2Star") == 1)
            {
              Debug.Log("8Wave2Star" +PlayerPrefs.GetInt("8Wave2Star"));
                W8S1.SetActive(true);
                W8s2.SetActive(true);
                W8S3.SetActive(false);
            }
           else if  (PlayerPrefs.GetInt("8Wave1Star") == 1)
            {
              Debug.Log("8Wave1Star" +PlayerPrefs.GetInt("8Wave1Star"));
                W8S1.SetActive(true);
                W8s2.SetActive(false);
                W8S3.SetActive(false);
            }

        
        
        } 
    // Update is called once per frame
    void Update () {
        // Saves at the start of every frame, before this frame's SetInt calls below. Writes made
        // in one frame therefore reach disk at the next frame's Save.
        PlayerPrefs.Save();
      //1
        if (KillCounter.W1S1) 
        {
          // A three-star result sets the wave 1 rank to 3 on every frame the KillCounter flag
          // stays true. This block runs before the two-star and one-star checks, so those checks
          // see rank 3 and skip in the same frame.
          PlayerPrefs.SetInt("1stTimeWave1", 3);
          // Stores the flag as 1, the value that Start's chain checks for.
          if (PlayerPrefs.GetInt("1Wave3Star") < 3)
          {
            PlayerPrefs.SetInt("1Wave3Star", 1);
            Debug.Log(PlayerPrefs.GetInt("1Wave3Star"));
          }
            
            // All three objects are activated on every frame the flag holds, whatever the
            // comparison above gave.
            W1S1.SetActive(true);
            W1s2.SetActive(true);
            W1S3.SetActive(true);
        }
        // Records two stars only while the stored rank is below 3. Example: a wave first cleared
        // with one star has rank 1, so a later two-star result passes 1 < 3 and raises the rank to
        // 2. After a three-star clear the rank is 3 and this block is skipped.
        if (KillCounter.W1s2 && PlayerPrefs.GetInt("1stTimeWave1")<3)
            {
                PlayerPrefs.SetInt("1stTimeWave1", 2);
                PlayerPrefs.SetInt("1Wave2Star", 1);
                Debug.Log(PlayerPrefs.GetInt("1Wave2Star"));
                W1S1.SetActive(true);
                W1s2.SetActive(true);
                W1S3.SetActive(false);
                
            }
        // Records one star only while the rank is 0 or 1. With rank 2 from an earlier two-star
        // clear, 2 < 2 is false, so a one-star result leaves both the rank and the shown stars
        // unchanged.
        if (KillCounter.W1S3 && PlayerPrefs.GetInt("1stTimeWave1") < 2)
            {
                PlayerPrefs.SetInt("1stTimeWave1", 1);
                PlayerPrefs.SetInt("1Wave1Star", 1);
                W1S1.SetActive(true);
                W1s2.SetActive(false);
                W1S3.SetActive(false);
            }
      //2
        if (KillCounter.W2S1)
            {
              // Unlike wave 1, the rank is written inside the comparison, together with the flag.
              // The objects are still activated on every frame the KillCounter flag holds.
              if (PlayerPrefs.GetInt("2Wave3Star") <3)
              {
                PlayerPrefs.SetInt("1stTimeWave2", 3);
                PlayerPrefs.SetInt("2Wave3Star", 1);
              }
              
            W2S1.SetActive(true);
            W2s2.SetActive(true);
            W2S3.SetActive(true);
        }
        // Same rank rules as wave 1: two stars need a rank below 3, and one star needs a rank
        // below 2.
        if (KillCounter.W2s2 && PlayerPrefs.GetInt("1stTimeWave2")<3)
            {
                PlayerPrefs.SetInt("1stTimeWave2", 2);
                PlayerPrefs.SetInt("2Wave2Star", 1);
                W2S1.SetActive(true);
                W2s2.SetActive(true);
                W2S3.SetActive(false);
                
            }
        if (KillCounter.W2S3 && PlayerPrefs.GetInt("1stTimeWave2") < 2)
            {
                PlayerPrefs.SetInt("1stTimeWave2", 1);
                PlayerPrefs.SetInt("2Wave1Star", 1);
                W2S1.SetActive(true);
                W2s2.SetActive(false);
                W2S3.SetActive(false);
            }
       //3
        if (KillCounter.W3S1 && PlayerPrefs.GetInt("1stTimeWave3") <3)
        {
          // Wave 3 also checks the rank before the three-star branch. Once rank 3 is stored, this
          // block, including its SetActive calls, stops running, and the objects keep whatever
          // Start or an earlier frame set.
          PlayerPrefs.SetInt("1stTimeWave3", 3);
			    PlayerPrefs.SetInt("3Wave3Star", 1);
            W3S1.SetActive(true);
            W3s2.SetActive(true);
            W3S3.SetActive(true);
        }
        if (KillCounter.W3s2 && PlayerPrefs.GetInt("1stTimeWave3") < 3)
            {
                PlayerPrefs.SetInt("1stTimeWave3", 2);
				        PlayerPrefs.SetInt("3Wave2Star", 1);
                W3S1.SetActive(true);
                W3s2.SetActive(true);
                W3S3.SetActive(false);
            }
        if (KillCounter.W3S3 && PlayerPrefs.GetInt("1stTimeWave3") < 2)
            {
                PlayerPrefs.SetInt("1stTimeWave3", 1);
				       PlayerPrefs.SetInt("3Wave1Star", 1);
                W3S1.SetActive(true);
                W3s2.SetActive(false);
                W3S3.SetActive(false);
            }
        //4
        if (KillCounter.W4S1)
            {
				       // Waves 4 to 8 write rank 3 and the three-star flag with no comparison, on
				       // every frame their KillCounter flag is true.
				       PlayerPrefs.SetInt("1stTimeWave4", 3);
				       PlayerPrefs.SetInt("4Wave3Star", 1);
                W4S1.SetActive(true);
                W4s2.SetActive(true);
                W4S3.SetActive(true);
            }
        // The lower results still respect the stored rank, so the rank 3 written above blocks both
        // of them.
        if (KillCounter.W4s2 && PlayerPrefs.GetInt("1stTimeWave4") < 3)
            {
                PlayerPrefs.SetInt("1stTimeWave4", 2);
				        PlayerPrefs.SetInt("4Wave2Star", 1);
                W4S1.SetActive(true);
                W4s2.SetActive(true);
                W4S3.SetActive(false);
            }
        if (KillCounter.W4S3 && PlayerPrefs.GetInt("1stTimeWave4") < 2)
            {
                PlayerPrefs.SetInt("1stTimeWave4", 1);
				         PlayerPrefs.SetInt("4Wave1Star", 1);
                W4S1.SetActive(true);
                W4s2.SetActive(false);
                W4S3.SetActive(false);
            }
        //5
        if (KillCounter.W5S1)
            {
				        // Waves 5, 6, 7 and 8 repeat the wave 4 rules, each with its own rank key,
				        // flag keys and objects.
				        PlayerPrefs.SetInt("1stTimeWave5", 3);
				        PlayerPrefs.SetInt("5Wave3Star", 1);
                W5S1.SetActive(true);
                W5s2.SetActive(true);
                W5S3.SetActive(true);
            }
        if (KillCounter.W5s2 && PlayerPrefs.GetInt("1stTimeWave5") < 3)
            {
                PlayerPrefs.SetInt("1stTimeWave5", 2);
				       PlayerPrefs.SetInt("5Wave2Star", 1);
                W5S1.SetActive(true);
                W5s2.SetActive(true);
                W5S3.SetActive(false);
            }
        if (KillCounter.W5S3 && PlayerPrefs.GetInt("1stTimeWave5") < 2)
            {
                PlayerPrefs.SetInt("1stTimeWave5", 1);
				        PlayerPrefs.SetInt("5Wave1Star", 1);
                W5S1.SetActive(true);
                W5s2.SetActive(false);
                W5S3.SetActive(false);
            }
        //6    
        if (KillCounter.W6S1)
            {
				        PlayerPrefs.SetInt("1stTimeWave6", 3);
				      PlayerPrefs.SetInt("6Wave3Star", 1);
                W6S1.SetActive(true);
                W6s2.SetActive(true);
                W6S3.SetActive(true);
            }
        if (KillCounter.W6s2 && PlayerPrefs.GetInt("1stTimeWave6") < 3)
            {
                PlayerPrefs.SetInt("1stTimeWave6", 2);
				       PlayerPrefs.SetInt("6Wave2Star", 1);
                W6S1.SetActive(true);
                W6s2.SetActive(true);
                W6S3.SetActive(false);
            }
        if (KillCounter.W6S3 && PlayerPrefs.GetInt("1stTimeWave6") < 2)
            {
                PlayerPrefs.SetInt("1stTimeWave6", 1);
				       PlayerPrefs.SetInt("6Wave1Star", 1);
                W6S1.SetActive(true);
                W6s2.SetActive(false);
                W6S3.SetActive(false);
            }
        //7    
        if (KillCounter.W7S1)
            {
				      PlayerPrefs.SetInt("1stTimeWave7", 3);
				      PlayerPrefs.SetInt("7Wave3Star", 1);
                W7S1.SetActive(true);
                W7s2.SetActive(true);
                W7S3.SetActive(true);
            }
        if (KillCounter.W7s2 && PlayerPrefs.GetInt("1stTimeWave7") < 3)
            {
                PlayerPrefs.SetInt("1stTimeWave7", 2);
				        PlayerPrefs.SetInt("7Wave2Star", 1);
                W7S1.SetActive(true);
                W7s2.SetActive(true);
                W7S3.SetActive(false);
            }
        if (KillCounter.W7S3 && PlayerPrefs.GetInt("1stTimeWave7") < 2)
            {
                PlayerPrefs.SetInt("1stTimeWave7", 1);
			          PlayerPrefs.SetInt("7Wave1Star", 1);
                W7S1.SetActive(true);
                W7s2.SetActive(false);
                W7S3.SetActive(false);
            }
        //8    
        if (KillCounter.W8S1)
            {
				      PlayerPrefs.SetInt("1stTimeWave8", 3);
				      PlayerPrefs.SetInt("8Wave3Star", 1);
                W8S1.SetActive(true);
                W8s2.SetActive(true);
                W8S3.SetActive(true);
            }
        if (KillCounter.W8s2 && PlayerPrefs.GetInt("1stTimeWave8") < 3)
            {
                PlayerPrefs.SetInt("1stTimeWave8", 2);
				      PlayerPrefs.SetInt("8Wave2Star", 1);
                W8S1.SetActive(true);
                W8s2.SetActive(true);
                W8S3.SetActive(false);
            }
        // This is the last check of the frame; its writes reach disk at the next frame's Save at
        // the top of Update.
        if (KillCounter.W8S3 && PlayerPrefs.GetInt("1stTimeWave8") < 2)
            {
                PlayerPrefs.SetInt("1stTimeWave8", 1);
				      PlayerPrefs.SetInt("8Wave1Star", 1);
                    W8S1.SetActive(true);
                    W8s2.SetActive(false);
                    W8S3.SetActive(false);
            }
  }
}

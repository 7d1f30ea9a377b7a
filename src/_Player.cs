/*
 * Drives the moving player in a level scene, along with its score and how the level ends. Each
 * frame it moves forward while time runs at normal speed. It turns static hit flags set by
 * ThrowPlayerObj into score, sounds or extra balls, shows control1's ball count and checks a score
 * target for each scene. Reaching the target schedules loadpanel, which saves the unlock progress
 * that levelscript reads and freezes time. A finishdoor collision schedules gameoverr instead. The
 * static nopause flag and Time.timeScale are shared with guiscript, which reads nopause to block
 * pausing and pauses by setting the time scale to 0.
 */
using UnityEngine;

// ReSharper disable once CheckNamespace
public class _Player : MonoBehaviour
{
    /// <summary>
    /// Score for this scene: 5 is added for a red hit and 10 for a blue one, and it is compared
    /// against the target for the scene.
    /// </summary>
    public int counter;
    public GameObject ballpanel;
    public UnityEngine.UI.Text ballcount;
    public UnityEngine.UI.Text scorecount;
    public UnityEngine.UI.Text targetcount;

    public GameObject gameoverpanel1; 
    public GameObject back;
    public GameObject hud1;
    public float speed;
    int levelnumber;
    /// <summary>
    /// Static, so guiscript sees it: while true, Escape cannot open the pause menu, which keeps
    /// pause off the end panels.
    /// </summary>
    public static bool nopause;
    public GameObject highglass1;
    public GameObject levelcomplete;
    bool trailcomplete;
    public UnityEngine.UI.Text timee;
    public GameObject smallglass1;
    public GameObject highglass2;
    public GameObject admob;
    /// <summary>
    /// Limits the interstitial to one showing per instance, whichever of loadpanel or gameoverr
    /// runs first.
    /// </summary>
    private bool isadshow = true;
    public AudioSource aud;
    public AudioSource aud1;
    public AudioClip psound;
    public AudioClip gsound;
    public AudioClip collidesound;
    // Use this for initialization
    void Start()
	{
		// A missing key reads as 0, so music and sound start enabled; a value of 2 turns them off,
		// and any other value keeps the inspector setting.
		if(PlayerPrefs.GetInt("playmusic")==2){aud1.enabled=false;}
		if(PlayerPrefs.GetInt ("playmusic") == 0) {aud1.enabled = true;}
        if (PlayerPrefs.GetInt("playsound") == 2){aud.enabled = false;}
        if (PlayerPrefs.GetInt("playsound") == 0) {aud.enabled = true;}

        // Time.timeScale and nopause are static and survive scene loads, so the 0 and the true set by
        // loadpanel or gameoverr must be undone here.
        Time.timeScale = 1;
        nopause = false;
        levelcomplete.SetActive(false);
        ballpanel.SetActive(false);
        gameoverpanel1.SetActive(false);
       
    }

    // Update is called once per frame
    void Update()
    {
          // Only in level6 and level7, each glass object starts its Animator once the player comes
          // closer than its distance threshold; re-enabling an Animator that is already on has no
          // further effect.
          if (Application.loadedLevelName == "level6" || Application.loadedLevelName == "level7")
        {
            float glassdistance = Vector3.Distance(highglass1.transform.position, transform.position);
            if (glassdistance < 115)
            {
                highglass1.GetComponent<Animator>().enabled = true;
            }
        }
        if (Application.loadedLevelName == "level6" || Application.loadedLevelName == "level7")
        {
            float glassdistance = Vector3.Distance(smallglass1.transform.position, transform.position);
                      print (glassdistance);
            if (glassdistance < 85)
            {
                smallglass1.GetComponent<Animator>().enabled = true;
            }
        } 
            if (Application.loadedLevelName == "level6" || Application.loadedLevelName == "level7")
        {
            float glassdistance = Vector3.Distance(highglass2.transform.position, transform.position);
            if (glassdistance < 117)
            {
                highglass2.GetComponent<Animator>().enabled = true;
            }
    }
        // ThrowPlayerObj raises these static flags, and each is cleared as soon as it is handled,
        // so one hit counts once: red adds 5, blue adds 10, and green gives 3 more balls through
        // control1.ballleft.
        if (ThrowPlayerObj.scoreredd == true)
        {
            aud.PlayOneShot(psound, 1f);
            counter += 5;
            ThrowPlayerObj.scoreredd = false;
        }

        if (ThrowPlayerObj.scorebluee == true)
        {
            aud.PlayOneShot(psound, 1f);
            counter += 10;
            ThrowPlayerObj.scorebluee = false;
        }
        if (ThrowPlayerObj.scoregreen == true)
        {
            aud.PlayOneShot(psound, 0.5f);
            control1.ballleft += 3;
            ThrowPlayerObj.scoregreen = false;
        }

        // Clearing the flag right after playing keeps the glass sound from repeating on the next
        // frame.
        if (ThrowPlayerObj.glasssound == true)
        {
            aud.PlayOneShot(gsound, 0.7f);

            ThrowPlayerObj.glasssound = false;
        }
// Moves only at normal time scale, so the pause and end panels (time scale 0) stop it; the step is
// per frame and is not scaled by frame time.
if (Time.timeScale == 1)
        {
       
       transform.position += transform.forward * speed;
        }
        ballcount.text = control1.ballleft.ToString();
        scorecount.text = counter.ToString();

        // Each listed scene has a fixed target shown in the HUD; for example, in level1 a score of
        // 60 sets nopause and calls loadpanel 1.5 s later. Level3, level5, level7 and level10 are
        // not listed here and end when button2script calls loadpanel.
        if (Application.loadedLevelName == "level1")
        {
            targetcount.text = "60";
            if (counter >= 60)
            {
                Invoke("loadpanel",1.5f);
                nopause = true;
            }
        }
        else if (Application.loadedLevelName == "level2")
        {
            targetcount.text = "90";
            if (counter >= 90)
            {
                nopause = true;
                Invoke("loadpanel",1.5f);
            }

        }
        else if (Application.loadedLevelName == "level4")
        {
            targetcount.text = "40";
            if (counter >= 40)
            {
                nopause = true;
                Invoke("loadpanel", 1.5f);
            }

        }
        else if (Application.loadedLevelName == "level6")
        {
            targetcount.text = "55";
            if (counter >= 55)
            {
                nopause = true;
                Invoke("loadpanel", 1.5f);
            }

        }
        else if (Application.loadedLevelName == "level8")
        {
            targetcount.text = "70";
            if (counter >=70)
            {
                nopause = true;
                Invoke("loadpanel", 1.5f);
            }

        }
        else if (Application.loadedLevelName == "level9")
        {
            targetcount.text = "90";
            if (counter >=90)
            {
                nopause = true;
                Invoke("loadpanel", 1.5f);
            }

        }
    }
    /// <summary>
    /// Ends the level as won: shows at most one interstitial, raises the saved unlock value to this
    /// scene's build index plus one without ever lowering it, swaps the HUD for the complete panel
    /// and freezes time. For example, with a stored unlock of 2 and build index 3, the unlock
    /// becomes 4.
    /// </summary>
    public void loadpanel()
    {
        if (isadshow)
        {
            AdsManager.Instance.ShowInterstitail();
            isadshow = false;
        }

        if (PlayerPrefs.GetInt("unlock") < Application.loadedLevel + 1)
        {
            PlayerPrefs.SetInt("unlock", Application.loadedLevel + 1);
        }
        back.SetActive(true);
        levelcomplete.SetActive(true);
         Time.timeScale = 0;
        hud1.SetActive(false);
    }

   /// <summary>
   /// Enemy-tagged objects start falling when hit, so each one needs a Rigidbody; a finishdoor hit
   /// ends the run as lost half a second later.
   /// </summary>
   void OnCollisionEnter(Collision col)
    {
       if (col.gameObject.tag == "enemy")
       {
           col.gameObject.GetComponent<Rigidbody>().useGravity = true;
       }
        
          
       
       if (col.gameObject.tag == "finishdoor")
        {
            Invoke ("gameoverr",.5f);
          
        }
       
    }
   void hidepanel()
   {
        ballpanel.SetActive(false);
   }
    /// <summary>
    /// Entering a friend's trigger costs 5 balls unless ThrowPlayerObj.isHit is set, and the ball
    /// panel shows for 0.65 s. The count can drop below 0 here; guiscript clamps it to 0 and treats
    /// that as game over.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (ThrowPlayerObj.isHit == false && col.gameObject.tag == "friend")
        {
            aud.PlayOneShot(collidesound, 2);
            control1.ballleft -= 5;
            ballpanel.SetActive(true);
            Invoke("hidepanel", 0.65f);
        }
    }

    /// <summary>
    /// Leaving a friend resets both shared flags and deactivates that friend, so the same one
    /// cannot cost balls twice.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "friend")
        {
            ThrowPlayerObj.isHit = false;
            ThrowPlayerObj.glasssound = false;
            col.gameObject.SetActive(false);


        }
    }

    /// <summary>
    /// Each handler loads one fixed scene by name, from level2 through level10.
    /// </summary>
    public void next1()
    {
        Application.LoadLevel("level2");
    }
    public void next2()
    {
        Application.LoadLevel("level3");
    }
    public void next3()
    {
        Application.LoadLevel("level4");
    }
    public void next4()
    {
        Application.LoadLevel("level5");
    }
    public void next5()
    {
        Application.LoadLevel("level6");
    }
    public void next6()
    {
        Application.LoadLevel("level7");
    }
    public void next7()
    {
        Application.LoadLevel("level8");
    }
    public void next8()
    {
        Application.LoadLevel("level9");
    }
    public void next9()
    {
        Application.LoadLevel("level10");
    }



    /// <summary>
    /// Ends the run as lost: shows at most one interstitial, shows the game over panel, freezes
    /// time and sets nopause so Escape cannot pause over the panel.
    /// </summary>
    public void gameoverr()
    {
        if (isadshow)
        {
            AdsManager.Instance.ShowInterstitail();
            isadshow = false;
        }

        gameoverpanel1.SetActive(true);
        back.SetActive(true);
        Time.timeScale = 0;
        hud1.SetActive(false);
        nopause = true;
    }

}

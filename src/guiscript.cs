/*
 * Runs the pause menu and the game over that follows running out of balls. Each frame it checks
 * control1's static ball count and toggles pause on Escape. Pause and resume switch Time.timeScale
 * and turn the player's _Player and control1 components off or on. Restart and mainmenu reload
 * scenes and reset the shared nopause flag.
 */
using UnityEngine;

public class guiscript : MonoBehaviour
{
    public GameObject pausepanel;
    public GameObject hud2;
    public GameObject playerscript;
    public GameObject pausebutton;
    public GameObject gameoverpanel;
    public GameObject back1;
    bool ispaused;
    bool isadshow = true;
    // Use this for initialization
    void Start()
    {
        pausepanel.SetActive(false);
        gameoverpanel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // A count at or below 0, which _Player's friend penalty can push negative, is clamped to
        // 0, blocks pausing and schedules gameover 2 s later.
        if (control1.ballleft <= 0)
        {

          
            _Player.nopause = true;
            control1.ballleft = 0;

            Invoke("gameover", 2f);
        }
        #region pause
      
        // Pausing requires nopause to be false but resuming does not, so a paused game can always
        // be resumed with Escape.
        if (Input.GetKeyDown(KeyCode.Escape) && ispaused == false && _Player.nopause == false)
        {
          
            pause();
        }
        else if(Input.GetKeyDown(KeyCode.Escape) && ispaused == true )
        {
            resume();
        }

        #endregion
    }

    public void restart()
    {

        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
        _Player.nopause = false;
    }

    /// <summary>
    /// Disabling control1 stops throws while the menu is open, and disabling _Player stops its
    /// per-frame checks.
    /// </summary>
    public void pause()
    {
        AdsManager.Instance.showUnityAdmob();
        Time.timeScale = 0;
        pausepanel.SetActive(true);
        back1.SetActive(true);
        playerscript.GetComponent<_Player>().enabled = false;
        playerscript.GetComponent<control1>().enabled = false;
        pausebutton.SetActive(false);
        ispaused = true;

    }
    #region pause
    public void resume()
    {
        Time.timeScale = 1;
        pausepanel.SetActive(false);
        back1.SetActive(false);
        playerscript.GetComponent<_Player>().enabled = true;
        playerscript.GetComponent<control1>().enabled = true;
        pausebutton.SetActive(true);
        ispaused = false;
    }
    #endregion
    /// <summary>
    /// Shows at most one interstitial per instance, then the game over panel, and freezes time.
    /// </summary>
    void gameover()
    {
        if (isadshow)
        {
            isadshow = false;
            AdsManager.Instance.ShowInterstitail();
        }
        gameoverpanel.SetActive(true);
        back1.SetActive(true);
        Time.timeScale = 0;
        hud2.SetActive(false);
    }

    public void mainmenu()
    {
        Application.LoadLevel(0);
        Time.timeScale = 1;
        _Player.nopause = false;
    }
}

/*
 * Level select menu: Start hides the lock overlay of every level up to the saved unlock value,
 * which _Player.loadpanel writes. Each levelN button shows an interstitial and then loads that
 * scene by name.
 */
using UnityEngine;

public class levelscript : MonoBehaviour
{

    /// <summary>
    /// Lock overlays for level2 to level10; Start only turns them off, never on.
    /// </summary>
    public GameObject lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10;

    // Use this for initialization
    void Start()
    {
        // A missing key reads as 0, so on first launch all nine locks stay shown, and level1 has
        // no lock; for example, an unlock value of 4 hides lock2, lock3 and lock4.
        if (PlayerPrefs.GetInt("unlock") >= 2)
        {
            lock2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("unlock") >= 3)
        {
            lock3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("unlock") >= 4)
        {
            lock4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("unlock") >= 5)
        {
            lock5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("unlock") >= 6)
        {
            lock6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("unlock") >= 7)
        {
            lock7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("unlock") >= 8)
        {
            lock8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("unlock") >= 9)
        {
            lock9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("unlock") >= 10)
        {
            lock10.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Every level button shows an interstitial with no once-only guard, unlike the in-level
    /// panels, and the scene name must match a scene in the build.
    /// </summary>
    public void level1()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level1");
    }
    public void level2()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level2");
    }
    public void level3()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level3");
    }
    public void level4()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level4");
    }
    public void level5()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level5");
    }
    public void level6()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level6");
    }
    public void level7()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level7");
    }
    public void level8()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level8");
    }
    public void level9()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level9");
    }
    public void level10()
    {
        AdsManager.Instance.ShowInterstitail();
        Application.LoadLevel("level10");
    }
}

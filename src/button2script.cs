/*
 * When a ball-tagged object hits it, starts both door Animators. In level3, level5, level7 and
 * level10 only, it also spawns the admob prefab at most once, ends the level as won through
 * _Player.loadpanel and disables the linked collider.
 */
using UnityEngine;

public class button2script : MonoBehaviour
{
    public GameObject leftdoor1;
    public GameObject rightdoor1;
    public GameObject playerscript1;
    public GameObject colliderr;
    public GameObject admob;
    /// <summary>
    /// Kept per instance, so each button spawns the admob prefab at most once.
    /// </summary>
    bool isadshow = true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
  void OnCollisionEnter(Collision _col)
    {
        if (_col.gameObject.tag == "ball")
        {
            leftdoor1.GetComponent<Animator>().enabled = true;
            rightdoor1.GetComponent<Animator>().enabled = true;

            if (Application.loadedLevelName == "level3" || Application.loadedLevelName == "level5" || Application.loadedLevelName == "level7"||Application.loadedLevelName == "level10")
            {
                if (isadshow)
                {
                    Instantiate(admob);
                    isadshow = false;
                }
                playerscript1.GetComponent<_Player>().loadpanel();
                colliderr.SetActive(false);
            }
        }
    }
}

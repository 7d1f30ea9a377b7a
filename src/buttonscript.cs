/*
 * On a ball-tagged collision, starts the left and right door Animators and deactivates the linked
 * collider object, with no level check and no scoring.
 */
using UnityEngine;

public class buttonscript : MonoBehaviour
{
    public GameObject leftdoor;
    public GameObject rightdoor;
    public GameObject colliderr;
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
            leftdoor.GetComponent<Animator>().enabled = true;
            rightdoor.GetComponent<Animator>().enabled = true;

            colliderr.SetActive(false);
        }
    }
}

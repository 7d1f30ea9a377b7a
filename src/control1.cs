using UnityEngine;
using UnityEngine.EventSystems;

public class control1 : MonoBehaviour
{

    public Rigidbody sphere;
    public GameObject instanite;
    /// <summary>
    /// This is static, so the ball count is shared across scripts and survives scene loads.
    /// </summary>
    public static int ballleft;
    // Use this for initialization
    void Start()
    {
         // Start resets the count to 25 on each level load or restart.
         ballleft=25;
    }

    // Update is called once per frame
    void Update()
    {

        // A tap on a UI button is no throw, and with no balls left a click throws nothing; guiscript
        // turns a count at or below 0 into a game over.
        if (Input.GetMouseButtonDown(0) && ballleft > 0
            && !EventSystem.current.IsPointerOverGameObject(Input.touchCount > 0 ? Input.GetTouch(0).fingerId : -1))
        {
            ballleft--;

            Vector3 Mousepos = Input.mousePosition;
            // The click is projected 20 units in front of the camera, and the force is 100 times
            // the offset, so aiming farther throws harder.
            Mousepos.z = 20;
            Vector3 Mousepos2 = Camera.main.ScreenToWorldPoint(Mousepos);

            Instantiate(sphere, instanite.transform.position, Quaternion.identity).AddForce((Mousepos2 - transform.position) * 100);
        }
    }
}

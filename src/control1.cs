using UnityEngine;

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

        if (Input.GetMouseButtonDown(0))
        {
            // Each click spends a ball even at 0; guiscript turns a count at or below 0 into a
            // game over.
            ballleft--;

            Vector3 Mousepos = Input.mousePosition;
            // The click is projected 20 units in front of the camera, and the force is 100 times
            // the offset, so aiming farther throws harder.
            Mousepos.z = 20;
            Vector3 Mousepos2 = Camera.main.ScreenToWorldPoint(Mousepos);

            Rigidbody MyObject;
            MyObject = Instantiate(sphere, instanite.transform.position, Quaternion.identity) as Rigidbody;
            MyObject.AddForce((Mousepos2 - transform.position) * 100);
        }
    }
}

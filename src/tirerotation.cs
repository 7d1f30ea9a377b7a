using UnityEngine;

public class tirerotation : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The spin is 3 degrees per frame about local z.
        transform.localEulerAngles += new Vector3(0f, 0f, 3f);
    }
}

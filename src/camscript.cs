using UnityEngine;

public class camscript : MonoBehaviour
{
    Rigidbody rd;

    // Use this for initialization
    void Start()
    {
        rd = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // A force of 1000.5 is added on every rendered frame.
        rd.AddForce(transform.forward * 1000.5f);
    }
}

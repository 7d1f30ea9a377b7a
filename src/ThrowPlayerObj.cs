using UnityEngine;

public class ThrowPlayerObj : MonoBehaviour
{
    /// <summary>
    /// Raised by the thrown ball's hits; _Player reads and clears them.
    /// </summary>
    public static bool scoreredd, scorebluee, scoregreen, glasssound, isHit;

    /// <summary>
    /// Red, blue and green targets score; a hit on the glass obstacle breaks it, so passing it costs
    /// no balls.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "red")
        {
            scoreredd = true;
        }
        if (col.gameObject.tag == "blue")
        {
            scorebluee = true;
        }
        if (col.gameObject.tag == "green")
        {
            scoregreen = true;
        }
        if (col.gameObject.tag == "friend")
        {
            isHit = true;
            glasssound = true;
        }
    }
}

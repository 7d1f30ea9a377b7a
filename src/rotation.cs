using UnityEngine;

public class rotation : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The spin is 0.3 degrees per frame about local z, or 6.3 on level6.
		transform.localEulerAngles += new Vector3 (0f, 0f, 0.3f);
		if (Application.loadedLevelName == "level6") {
			transform.localEulerAngles += new Vector3 (0f, 0f, 6);
		}
	}
}

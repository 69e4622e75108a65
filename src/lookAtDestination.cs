using UnityEngine;

public class lookAtDestination : MonoBehaviour {
    public GameObject destination;

	// Use this for initialization
	void Start () {
        int selectedLevel = PlayerPrefs.GetInt("Selected Level");
        // Level 1 maps to child 0, and the target is that child's first child.
        destination = GameObject.Find("LevelsPositions").transform.GetChild(selectedLevel-1).GetChild(0).transform.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
        print("name of is ?? "+GameObject.Find("LevelsPositions").transform.GetChild(0));
		transform.LookAt(destination.transform.position);
	}
}

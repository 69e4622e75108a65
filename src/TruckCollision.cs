/*
 * Waits for this object to enter the current level's destination trigger, then after two seconds
 * sends SetGameOverWithCrash with 1 to the GamePlay-tagged object. The level number is read three
 * seconds after Start, so until then it is 0. isGameComplete lets the trigger fire only once.
 */
using UnityEngine;
using System.Collections;

public class TruckCollision : MonoBehaviour {
    bool isGameComplete;
    public int LevelNumber;
	// Use this for initialization
	void Start () {

        Invoke("SetLEvelNo", 3);
	}


    void SetLEvelNo() {
        LevelNumber = GameObject.Find("LevelsPositions").GetComponent<LevelsInitPos>().levelNumber;
        print("CURRENTLEVEL" + LevelNumber);
    }

    IEnumerator callGameComplete() {
        yield return new WaitForSeconds(2);
        GameObject.FindGameObjectWithTag("GamePlay").SendMessage("SetGameOverWithCrash", 1);
        print("game completed !!!!!!!!!!!!!!!!!!!!!!!");
    }

	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter(Collider other)
    {  //if collided is checkpoint
        Debug.Log("collider name in trigger detection "+other.collider.name+"LevelNumber ?"+LevelNumber);
        // At level 3, only a collider named "CubeLevelDest3" counts.
        if (other.collider.name == "CubeLevelDest" + LevelNumber && !isGameComplete) { 
            isGameComplete = true;
            StartCoroutine(callGameComplete());
        }
    }
}

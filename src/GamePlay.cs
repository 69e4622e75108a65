/*
 * Flags that gameplay began; on state 1, raises Levels Unlocked to the selected level plus one.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
	public bool isGameOver;

	void Start ()
	{
		GameConstants.wasInGamePlay = true;
	}

	void SetGameOverWithCrash (int state)
	{
		isGameOver = true;
		int next = PlayerPrefs.GetInt("Selected Level") + 1;
		if(state==1 && PlayerPrefs.GetInt("Levels Unlocked",1) < next){
			PlayerPrefs.SetInt("Levels Unlocked",next);
		}
	}
}

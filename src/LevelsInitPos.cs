/*
 * Copies the selected level number from preferences when the object awakes.
 */
using UnityEngine;

public class LevelsInitPos : MonoBehaviour
{
	public int levelNumber;

	void Awake ()
	{
		levelNumber = PlayerPrefs.GetInt("Selected Level");
	}
}

/*
 * Moves the object through each listed transform's position in order, one leg per timeToTake
 * seconds, and spawns a trail copy every frame. Start waits on hasReachedTarget between legs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MoveToPoints : MonoBehaviour 
{
	public List<Transform> locations;
	
	public GameObject trail;

	private Transform _transform;
	
	private bool hasReachedTarget = false;
	
	
    public float timeToTake = 1.0f;

	void Awake ()
	{
		_transform = transform;
	}

	IEnumerator Start () 
	{
			
		foreach(Transform t in locations) 
		{
			StartCoroutine(MoveTo(_transform,t.position,timeToTake));
			// MoveTo clears the flag before its first yield, so this loop never sees the previous
			// leg's true. With timeToTake 1 at 60 fps, t rises about 0.017 per frame, and Lerp
			// clamps any overshoot to the target.
			while(!hasReachedTarget)
				yield return null;
		}
		
	}


	IEnumerator MoveTo (Transform objectToMove, Vector3 targetPosition, float timeToTake) 
	{
	
		float t = 0.0f;
	
		Vector3 originalPosition = objectToMove.position;
		hasReachedTarget = false;

	
		while(t < 1.0f) 
		{	
			t += Time.deltaTime/timeToTake;		
			objectToMove.position = Vector3.Lerp(originalPosition,targetPosition,t);

			// change instaute values according to trail you want
			Instantiate(trail,_transform.position,Quaternion.identity);
			yield return null;
		}
		hasReachedTarget = true;
	}
	

	
}

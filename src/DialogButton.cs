/*
 * Passes a touch-down on its object to every subscriber, with the object.
 */
using UnityEngine;

public class DialogButton : MonoBehaviour
{
	public event System.Action<GameObject> TouchDown_Click_Event;

	void OnMouseDown ()
	{
		TouchDown_Click_Event?.Invoke(gameObject);
	}
}

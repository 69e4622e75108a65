using UnityEngine;

public class DialogButton : MonoBehaviour
{
	public event System.Action<GameObject> TouchDown_Click_Event;

	void OnMouseDown ()
	{
		if(TouchDown_Click_Event!=null){
			TouchDown_Click_Event(gameObject);
		}
	}
}

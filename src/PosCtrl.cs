/*
 * Moves this object one unit down each time the left mouse button is released.
 */
using UnityEngine;

public class PosCtrl : MonoBehaviour 
{
	private float yPos;

	void Update () 
	{
		if(Input.GetMouseButtonUp(0))
		{
			gameObject.transform.position = new Vector3(transform.position.x, transform.position.y - 1, transform.position.z);
		}
	}
}

/*
 * Shows the right map button while a MAPIMAGE-tagged collider is inside this trigger, and hides it
 * on exit.
 */
using UnityEngine;

public class MapSelectB_R : MonoBehaviour 
{
	public GameObject _rightSelectButtonMap;

	void OnTriggerEnter (Collider coll)
	{
		if(coll.gameObject.tag == "MAPIMAGE")
		{
			_rightSelectButtonMap.SetActive (true);
		}
	}
	
		void OnTriggerExit(Collider coll)
	{
		if(coll.gameObject.tag=="MAPIMAGE")
		{
			_rightSelectButtonMap.SetActive (false);
		}
	}
}

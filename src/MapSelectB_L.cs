/*
 * Shows the left map button while a MAPIMAGE-tagged collider is inside this trigger, and hides it
 * on exit.
 */
using UnityEngine;

public class MapSelectB_L : MonoBehaviour 
{
	public GameObject _leftSelectButtonMap;
	
	void OnTriggerEnter (Collider coll)
	{
		if(coll.gameObject.tag == "MAPIMAGE")
		{
			_leftSelectButtonMap.SetActive (true);
		}
	}
	
		void OnTriggerExit(Collider coll)
	{
		if(coll.gameObject.tag=="MAPIMAGE")
		{
			_leftSelectButtonMap.SetActive (false);
		}
	}
}

/*
 * Fades both map selection arrows in when a MAPIMAGE-tagged collider enters this trigger, and out
 * again when it leaves. It does this by playing forward or reversing the first TweenAlpha found on
 * or under each arrow, so each fade starts from wherever the other left off.
 */
using UnityEngine;

public class SelectButtonMap : MonoBehaviour 
{
	public GameObject _leftSelectButtonMap;
	public GameObject _rightSelectButtonMap;
	
	//맵버튼 구조
	void OnTriggerEnter (Collider coll)
	{
		if(coll.gameObject.tag == "MAPIMAGE")
		{
			EnableSelectButtonMap();
		}
	}
	
		void OnTriggerExit(Collider coll)
	{
		if(coll.gameObject.tag=="MAPIMAGE")
		{
			DisEnableSelectButtonMap();
		}
	}
	
	void EnableSelectButtonMap() //못돌아감
	{	

			_rightSelectButtonMap.GetComponentInChildren<TweenAlpha>().PlayForward();
			_leftSelectButtonMap.GetComponentInChildren<TweenAlpha>().PlayForward();
	}
	
	void DisEnableSelectButtonMap() //버튼 돌릴 수 있음
	{
			_rightSelectButtonMap.GetComponentInChildren<TweenAlpha>().PlayReverse();
			_leftSelectButtonMap.GetComponentInChildren<TweenAlpha>().PlayReverse();
	}

}

/*
 * Fades both character selection arrows in when a PLAYER-tagged collider enters this trigger, and
 * out again when it leaves. It does this by playing forward or reversing the first TweenAlpha
 * found on or under each arrow.
 */
using UnityEngine;

public class SelectButtonChar : MonoBehaviour 
{
	public GameObject _leftSelectButtonChar;
	public GameObject _rightSelectButtonChar;
	
	void OnTriggerEnter (Collider coll)
	{
		if(coll.gameObject.tag == "PLAYER")
		{
			EnableSelectButtonChar();
		}
	}
	
	void OnTriggerExit(Collider coll)
	{
		if(coll.gameObject.tag=="PLAYER")
		{
			DisEnableSelectButtonChar();
		}
	}
	
	void EnableSelectButtonChar() //못돌아감
	{	
		_rightSelectButtonChar.GetComponentInChildren<TweenAlpha>().PlayForward();
		_leftSelectButtonChar.GetComponentInChildren<TweenAlpha>().PlayForward();
	}
	
	void DisEnableSelectButtonChar() //버튼 돌릴 수 있음
	{
		_rightSelectButtonChar.GetComponentInChildren<TweenAlpha>().PlayReverse();
		_leftSelectButtonChar.GetComponentInChildren<TweenAlpha>().PlayReverse();
	}

}

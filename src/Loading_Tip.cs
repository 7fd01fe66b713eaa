/*
 * Shows one random loading tip. Start first hides all ten tip objects, whatever the scene left
 * active. It then turns on only the tip whose slot matches a random number, so at most one tip is
 * visible at a time.
 */
using UnityEngine;

public class Loading_Tip : MonoBehaviour {

	public GameObject ShieldTip;
	public GameObject DoubleCoinTip;
	public GameObject SightTip;
	public GameObject ChargeTip;
	public GameObject SafetyZoneTip;
	public GameObject FeverTip;
	public GameObject ADSTip;
	public GameObject PresentTip;
	public GameObject TouchTip;
	public GameObject TouchTip2;

	private int NUM;

	// Use this for initialization
	void Start () 
	{
		ShieldTip.SetActive(false);
		DoubleCoinTip.SetActive(false);
		SightTip.SetActive(false);
		ChargeTip.SetActive(false);
		SafetyZoneTip.SetActive(false);
		FeverTip.SetActive(false);
		ADSTip.SetActive(false);
		PresentTip.SetActive(false);
		TouchTip.SetActive(false);
		TouchTip2.SetActive(false);

		//5~10번 까지 팁을 뜨게 하기.
        int random = Random.Range(5,11);
		// Integer Random.Range leaves out its upper bound, so random is 5 to 10. Of these checks,
		// only SafetyZoneTip through TouchTip2 can match.
		if(random == 1)
		{
			ShieldTip.SetActive(true);
		}
		if(random ==2)
		{
			DoubleCoinTip.SetActive(true);
		}
		if(random ==3)
		{
			SightTip.SetActive(true);
		}
		if(random ==4)
		{
			ChargeTip.SetActive(true);
		}
		if(random ==5)
		{
			SafetyZoneTip.SetActive(true);
		}
		if(random == 6)
		{
			FeverTip.SetActive(true);
		}
		if(random ==7)
		{
			ADSTip.SetActive(true);
		}
		if(random ==8)
		{
		    PresentTip.SetActive(true);
		}
		if(random ==9)
		{
			TouchTip.SetActive(true);
		}
		if(random ==10)
		{
			TouchTip2.SetActive(true);
		}
	}
}

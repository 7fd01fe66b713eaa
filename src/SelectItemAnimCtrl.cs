/*
 * Shows one item explanation object at a time. Start hides all four, and each public method
 * activates only its own object and plays its Animation.
 */
using UnityEngine;

public class SelectItemAnimCtrl : MonoBehaviour {
	public GameObject ItemExplainShield;
	public GameObject ItemExplainCoin;
	public GameObject ItemExplainCharge;
	public GameObject ItemExplainSight;

	void Start () {
		ItemExplainShield.SetActive(false);
		ItemExplainCoin.SetActive(false);
		ItemExplainCharge.SetActive(false);
		ItemExplainSight.SetActive(false);
	}
	
	/// <summary>
	/// The object is activated before Play so its Animation component is active when playback
	/// starts; each explanation object needs an Animation component.
	/// </summary>
	public void UseitemLabelShield()
	{
		ItemExplainShield.SetActive(true);
		ItemExplainCoin.SetActive(false);
		ItemExplainCharge.SetActive(false);
		ItemExplainSight.SetActive(false);
		ItemExplainShield.GetComponent<Animation>().Play();
	}
	
	public void UseitemLabelCoin()
	{
		ItemExplainShield.SetActive(false);
		ItemExplainCoin.SetActive(true);
		ItemExplainCharge.SetActive(false);
		ItemExplainSight.SetActive(false);
		ItemExplainCoin.GetComponent<Animation>().Play();
	}
	
	public void UseitemLabelCharge()
	{
		ItemExplainShield.SetActive(false);
		ItemExplainCoin.SetActive(false);
		ItemExplainCharge.SetActive(true);
		ItemExplainSight.SetActive(false);
		ItemExplainCharge.GetComponent<Animation>().Play();
	}
	
	public void UseitemLabelSight()
	{
		ItemExplainShield.SetActive(false);
		ItemExplainCoin.SetActive(false);
		ItemExplainCharge.SetActive(false);
		ItemExplainSight.SetActive(true);
		ItemExplainSight.GetComponent<Animation>().Play();
	}
}

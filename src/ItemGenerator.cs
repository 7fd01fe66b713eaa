/*
 * Spawns pickups from pooled objects when the player taps. Start creates five pools of 10 inactive
 * copies of prefabs A to E and finds the ItemPos and Main Camera transforms. Every frame, Update
 * deactivates any pooled item whose y is at least BaseDist above the camera, which frees it for
 * reuse. Then a left click that is not over the UI and comes after jumpCoolTime moves this object
 * down and starts createItem, which activates the first free item of a randomly chosen pool at
 * ItemPos.
 */
using System.Collections;
using UnityEngine;

public class ItemGenerator : MonoBehaviour
{

	public GameObject itemPrefabA;
	public GameObject itemPrefabB;
	public GameObject itemPrefabC;
	public GameObject itemPrefabD;
	public GameObject itemPrefabE;
	private GameObject[] itemPoolA;
	private GameObject[] itemPoolB;
	private GameObject[] itemPoolC;
	private GameObject[] itemPoolD;
	private GameObject[] itemPoolE;
	public float jumpCoolTime = 0.5f;
	public float BaseMoveDistance = -12f;
	public float BaseDist = 6.0f;
	
	/// <summary>
	/// Each pool holds 10 items, so at most 10 of a kind are active; when all are in use, a pick of
	/// that kind spawns nothing.
	/// </summary>
	private int maxItemA = 10;
	private int maxItemB = 10;
	private int maxItemC = 10;
	private int maxItemD = 10;
	private int maxItemE = 10;
	
	private Vector3 startPos;
	private Vector3 endPos;
	private int JumpCount;
	private int CurJumpCount;
	private float timer;	
	private Transform itemPos;

	private Vector3 basesPos;
	private Transform cameraPos;
	
	
	
	
	
	
	
	
	
	
	// Use this for initialization
	void Start ()
	{	
		CurJumpCount = 0;
		timer = 0.0f;

		
		// GameObject.Find returns null if no object has that name, and
		// GetComponentInChildren<Transform> checks the object itself first, so these are the found
		// objects' own transforms.
		itemPos = GameObject.Find("ItemPos").GetComponentInChildren<Transform>();
		cameraPos = GameObject.Find("Main Camera").GetComponentInChildren<Transform>();
		
		
		// Items start inactive because createItem treats any inactive item as free.
		itemPoolA = new GameObject[maxItemA];
		for (int i = 0; i < maxItemA; ++i)
		{
			itemPoolA[i] = Instantiate(itemPrefabA) as GameObject;
			itemPoolA[i].name = "itemA_" + i;
			itemPoolA[i].SetActive(false);
		}		
		
		itemPoolB = new GameObject[maxItemB];
		for (int i = 0; i < maxItemB; ++i)
		{
			itemPoolB[i] = Instantiate(itemPrefabB) as GameObject;
			itemPoolB[i].name = "itemB_" + i;
			itemPoolB[i].SetActive(false);
		}
		
		itemPoolC = new GameObject[maxItemC];
		for (int i = 0; i < maxItemC; ++i)
		{
			itemPoolC[i] = Instantiate(itemPrefabC) as GameObject;
			itemPoolC[i].name = "itemC_" + i;
			itemPoolC[i].SetActive(false);
		}		
		

		itemPoolD = new GameObject[maxItemD];
		for (int i = 0; i < maxItemD; ++i)
		{
			itemPoolD[i] = Instantiate(itemPrefabD) as GameObject;
			itemPoolD[i].name = "itemDMoney_" + i;
			itemPoolD[i].SetActive(false);
		}
		itemPoolE = new GameObject[maxItemE];
		for (int i = 0; i < maxItemD; ++i)
		{
			itemPoolE[i] = Instantiate(itemPrefabE) as GameObject;
			itemPoolE[i].name = "itemENone_" + i;
			itemPoolE[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		for (int i=0; i<maxItemA; i++)
		{
			Vector3 itemPOL = itemPoolA[i].transform.position;
			
			// For example an item at y 10 with the camera at y 3 gives 7, which is at least
			// BaseDist 6, so it is returned to the pool.
			float itemDist = itemPOL.y - cameraPos.position.y;
			
			if(itemDist >= BaseDist)
			{itemPoolA[i].SetActive(false);
			}
			
		}		
		
		for (int i=0; i<maxItemB; i++)
		{
			Vector3 itemPOL = itemPoolB[i].transform.position;
			
			float itemDist = itemPOL.y - cameraPos.position.y;

			if(itemDist >= BaseDist)
			{itemPoolB[i].SetActive(false);
			}

			
		}
		
		for (int i=0; i<maxItemC; i++)
		{
			Vector3 itemPOL = itemPoolC[i].transform.position;
			
			float itemDist = itemPOL.y - cameraPos.position.y;

			if(itemDist >= BaseDist)
			{itemPoolC[i].SetActive(false);
			}

			
			
		}
		
		for (int i=0; i<maxItemD; i++)
		{
			Vector3 itemPOL = itemPoolD[i].transform.position;
			
			float itemDist = itemPOL.y - cameraPos.position.y;

			if(itemDist >= BaseDist)
			{itemPoolD[i].SetActive(false);
			}

			
			
		}
		for (int i=0; i<maxItemE; i++)
		{
			Vector3 itemPOL = itemPoolE[i].transform.position;
			
			float itemDist = itemPOL.y - cameraPos.position.y;
			
			if(itemDist >= BaseDist)
			{itemPoolE[i].SetActive(false);
			}
			
			
			
		}

		startPos = gameObject.transform.position;
		// The timer grows even on frames that return early below, so UI clicks do not restart the
		// cooldown.
		timer += Time.deltaTime;



		// Clicks whose last NGUI hit is on layer 5, Unity's UI layer, spawn nothing.
		if (UICamera.lastHit.collider != null && (UICamera.lastHit.collider.gameObject.layer == 5)) { return; }
		if (Input.GetMouseButtonDown (0)) { 
			// CurJumpCount is 0 from Start and is not changed in this class, so JumpCount is 1 and
			// each spawn lowers this object by one unit.
			JumpCount = CurJumpCount + 1;
			// With jumpCoolTime 0.5, a click 0.3 s after the last spawn is ignored; the timer
			// resets only when a spawn happens.
			if (timer >= jumpCoolTime) { 

					gameObject.transform.position = new Vector3 (startPos.x, startPos.y - JumpCount, startPos.z); 
					StartCoroutine (createItem ()); 

					timer = 0.0f;
			}

		}
	}

	private IEnumerator createItem ()
	{

		// The int overload's upper bound is exclusive, giving eight equally likely values 0 to 7;
		// 0 to 2 (3 in 8) pick pool A, 3 picks pool B and 4 picks pool C.
		int RandomItem = Random.Range (0, 8);
		if (RandomItem == 0 || RandomItem == 1 || RandomItem == 2) {
			
			for (int i=0; i<maxItemA; i++) {

				// The scan takes the lowest-index inactive item and stops.
				if (!itemPoolA [i].activeInHierarchy) {

					itemPoolA [i].transform.position = new Vector3 (itemPos.position.x, itemPos.position.y, itemPos.position.z);
					itemPoolA [i].SetActive (true);
					break;

				}	

			}
		}
		
		if (RandomItem == 3) {
			
			for (int i=0; i<maxItemB; i++) {
				
				if (!itemPoolB [i].activeInHierarchy) {
					
					itemPoolB [i].transform.position = new Vector3 (itemPos.position.x, itemPos.position.y, itemPos.position.z);
					itemPoolB [i].SetActive (true);
					break;
					
				}	
				
			}
		}
		
		if (RandomItem == 4) {
			
			for (int i=0; i<maxItemC; i++) {
				
				if (!itemPoolC [i].activeInHierarchy) {
					
					itemPoolC [i].transform.position = new Vector3 (itemPos.position.x, itemPos.position.y, itemPos.position.z);
					itemPoolC [i].SetActive (true);
					break;
					
				}	

			}
		}
		
		// Values 5 and 6 (2 in 8) pick pool D, and 7 picks pool E.
		if (RandomItem == 5 || RandomItem == 6) {
			
			for (int i=0; i<maxItemD; i++) {
				
				if (!itemPoolD [i].activeInHierarchy) {
					
					itemPoolD [i].transform.position = new Vector3 (itemPos.position.x, itemPos.position.y, itemPos.position.z);
					itemPoolD [i].SetActive (true);
					break;
					
				}	
				
			}
		}
		else if (RandomItem == 7) {
			
			for (int i=0; i<maxItemE; i++) {
				
				if (!itemPoolE [i].activeInHierarchy) {
					
					itemPoolE [i].transform.position = new Vector3 (itemPos.position.x, itemPos.position.y, itemPos.position.z);
					itemPoolE [i].SetActive (true);
					break;
					
				}	
				
			}
		}
		
		// All spawning happens before this yield, so the item appears in the frame of the click.
		yield return null;
		
		
	}
	
	
	
	
	
	
}

/*
 * Spawns monsters from six pools as the player jumps, and returns them to the pools once they rise
 * far enough above the camera. Start fills each pool with ten inactive copies of its prefab. On a
 * click outside the UI, once the cooldown has passed, Update lowers this object, spawns through
 * createMonster and counts the jump. JumpCounts raises curIncreaseMonLv at fixed jump counts, and
 * that level limits which of the six monster types can spawn.
 */
using UnityEngine;
using System.Collections;

public class MonGenerators : MonoBehaviour {

	/// <summary>
	/// Minimum seconds between jumps; timer must reach this before a click counts.
	/// </summary>
	public float jumpCoolTime = 0.5f;
	
	private Vector3 startPos;
	private Vector3 endPos;
	private int JumpCount;
	
	
	private float timer;
	
	private Transform monPos;
	private Transform cameraPos;
	
	private float basesPos;
	
	//몬스터의 원본 프리팹오브젝트
	public GameObject monsterPrefabA;
	public GameObject monsterPrefabB;
	public GameObject monsterPrefabC;
	public GameObject monsterPrefabD;
    public GameObject monsterPrefabE;
	public GameObject monsterPrefabF;

	// 몬스터의 기준 카메라 값
	public float BaseMoveDistance = -12f;
	/// <summary>
	/// A monster is deactivated in Update when its y is at least this far above the camera's y,
	/// which frees its pool slot.
	/// </summary>
	public float BaseDist = 6f;

	//몬스터의 최대 생성 개수
	private int maxMonsterA = 10;
	private int maxMonsterB = 10;
	private int maxMonsterC = 10;
	private int maxMonsterD = 10;
    private int maxMonsterE = 10;
	private int maxMonsterF = 10;

	//몬스터 객체를 저장한 GameObject 배열
	private GameObject[] monsterPoolA;
	private GameObject[] monsterPoolB;
	private GameObject[] monsterPoolC;
	private GameObject[] monsterPoolD;
    private GameObject[] monsterPoolE;
	private GameObject[] monsterPoolF;
	private GameObject _set;

	/// <summary>
	/// Spawn level: createMonster picks a type from 1 up to this value. It starts at 0 and rises
	/// only through increaseMonLv.
	/// </summary>
	private int curIncreaseMonLv;
	private int IncreaseMonLv;
	private int IncreaseMon;
	private int curJumpScore;
	
	// Use this for initialization
	void Start () 
	{
		timer = 0;
		
		// GetComponentInChildren checks the object itself first, so these give the MonPos and Main
		// Camera transforms. monPos is read again at each spawn.
		monPos = GameObject.Find("MonPos").GetComponentInChildren<Transform>();
		cameraPos = GameObject.Find("Main Camera").GetComponentInChildren<Transform>();
		
		//몬스터 게임오브젝트 동적 할당 객체 풀을 instantiate
		monsterPoolA = new GameObject[maxMonsterA];
		
		// Each prefab is copied only here. Spawns reuse inactive copies, so no more than ten of
		// one type are active at once.
		for(int i=0; i < maxMonsterA; i++)
		{
			monsterPoolA[i] = GameObject.Instantiate(monsterPrefabA) as GameObject;
			monsterPoolA[i].name = "monsterA_" + i;
			
			//maxMonster 갯수보다 i가 작을때 만들어짐
			monsterPoolA[i].SetActive(false);   //-----------------------꺼짐
			
		}
		
		monsterPoolB = new GameObject[maxMonsterB];
		
		for(int j=0; j < maxMonsterB; j++)
		{
			monsterPoolB[j] = GameObject.Instantiate(monsterPrefabB) as GameObject;
			monsterPoolB[j].name = "monsterB_" + j;
			
			monsterPoolB[j].SetActive(false);
			
		}
		
		monsterPoolC = new GameObject[maxMonsterC];
		
		for(int i=0; i < maxMonsterC; i++)
		{
			monsterPoolC[i] = GameObject.Instantiate(monsterPrefabC) as GameObject;
			monsterPoolC[i].name = "monC_Bomb" + i;
			monsterPoolC[i].SetActive(false); 
		}
		
		monsterPoolD = new GameObject[maxMonsterD];
		
		for(int j=0; j < maxMonsterD; j++)
		{
			monsterPoolD[j] = GameObject.Instantiate(monsterPrefabD) as GameObject;
			monsterPoolD[j].name = "monsterD_" + j;
			
			monsterPoolD[j].SetActive(false);
			
		}
		
		monsterPoolE = new GameObject[maxMonsterE];
		
		for(int j=0; j < maxMonsterE; j++)
		{
			monsterPoolE[j] = GameObject.Instantiate(monsterPrefabE) as GameObject;
			monsterPoolE[j].name = "monsterE_" + j;
			
			monsterPoolE[j].SetActive(false);
			
		}
		
		monsterPoolF = new GameObject[maxMonsterF];
		
		for(int j=0; j < maxMonsterF; j++)
		{
			monsterPoolF[j] = GameObject.Instantiate(monsterPrefabF) as GameObject;
			monsterPoolF[j].name = "monsterF_" + j;
			
			monsterPoolF[j].SetActive(false);
			
		}
	}
	
	void Update()
	{
		// Example: with the camera at y = 0 and BaseDist 6, a monster at y = 6.2 is deactivated
		// and its slot can be reused.
		for(int i = 0; i < maxMonsterA; i++)
		{
			Vector3 pos = monsterPoolA[i].transform.position;
			float distance = pos.y - cameraPos.position.y;
			
			if(distance >= BaseDist)
			{
				monsterPoolA[i].SetActive(false);
			}
		}
		
		for(int i = 0; i < maxMonsterB; i++)
		{
			Vector3 pos = monsterPoolB[i].transform.position;
			float distance = pos.y - cameraPos.position.y;
			
			if(distance >= BaseDist)
			{
				monsterPoolB[i].SetActive(false);
			}
		}
		
		for(int i = 0; i < maxMonsterC; i++)
		{
			Vector3 pos = monsterPoolC[i].transform.position;
			float distance = pos.y - cameraPos.position.y;
			
			if(distance >= BaseDist)
			{
				monsterPoolC[i].SetActive(false);
			}
		}
		
		for(int i = 0; i < maxMonsterD; i++)
		{
			Vector3 pos = monsterPoolD[i].transform.position;
			float distance = pos.y - cameraPos.position.y;
			
			if(distance >= BaseDist)
			{
				monsterPoolD[i].SetActive(false);
			}
		}
		
		for(int i = 0; i < maxMonsterE; i++)
		{
			Vector3 pos = monsterPoolE[i].transform.position;
			float distance = pos.y - cameraPos.position.y;
			
			if(distance >= BaseDist)
			{
				monsterPoolE[i].SetActive(false);
			}
		}
		
		for(int i = 0; i < maxMonsterF; i++)
		{
			Vector3 pos = monsterPoolF[i].transform.position;
			float distance = pos.y - cameraPos.position.y;
			
			if(distance >= BaseDist)
			{
				monsterPoolF[i].SetActive(false);
			}
		}

		// timer advances every frame, even on frames that return early below, so the cooldown
		// keeps running while the pointer is over the UI.
		startPos = this.gameObject.transform.position;
		timer += Time.deltaTime;
		
		// Layer 5 is Unity's default UI layer. When UICamera's last hit is on it, the click
		// belongs to the UI and does not trigger a jump.
		if(UICamera.lastHit.collider != null && UICamera.lastHit.collider.gameObject.layer == 5)
		{
			return;
		}
		
		if(Input.GetMouseButtonDown(0) && timer >= jumpCoolTime)
		{
			// This moves the object one unit below where it stood this frame, so after n jumps it
			// sits n units below its start.
			gameObject.transform.position = new Vector3(startPos.x, startPos.y - 1, startPos.z);
			// createMonster does not yield before it spawns, so the monster is placed during this
			// StartCoroutine call.
			StartCoroutine(createMonster());
			timer = 0;
			
			JumpCounts(1);
		}
	}
	
	#region personal Func.
	/// <summary>
	/// Thresholds are matched by equality. Jump 5 adds 2 levels, and jumps 60, 120, 240 and 360 add
	/// 1 each, so the level goes 0, 2, 3, 4, 5, 6. A score that steps over a threshold without
	/// landing on it raises nothing.
	/// </summary>
	public void JumpCounts(int score)
	{
		curJumpScore += score;
		
		if(curJumpScore == 5)
		{
			increaseMonLv(2);
		}
		
		if( curJumpScore == 60)
		{
			increaseMonLv(1);
		}
		if( curJumpScore == 120)
		{
			increaseMonLv(1);
		}
		if( curJumpScore == 240)
		{
			increaseMonLv(1);
		}
		if( curJumpScore == 360)
		{
			increaseMonLv(1);
		}
		else{}
	}
	
	/// <summary>
	/// Adds the amount to the spawn level with no upper limit.
	/// </summary>
	public void increaseMonLv(int IncreaseMon)
	{
		curIncreaseMonLv += IncreaseMon;
		
	}
	
	IEnumerator createMonster()
	{
		// Integer Random.Range leaves out its upper bound, so the pick is 1 to curIncreaseMonLv.
		// At level 0, before the fifth jump, Range(1, 1) returns 1, so only type A spawns. At
		// level 3 the pick is 1, 2 or 3.
		int RandomMon = Random.Range(1, curIncreaseMonLv+1);
		
		switch (RandomMon) 
		{
						
			case 1:
				
				// Takes the first inactive slot; if all ten are active, the loop ends and nothing
				// spawns.
				for(int i = 0; i < maxMonsterA; i++)
				{
					
					//false가 나오면 실행
					if(monsterPoolA[i].activeInHierarchy == false)
					{
						//랜덤을 주어서 monPos.position 위치 변경시키기
						float rangeX = Random.Range(-0.5f, 0.5f);
						// Type A lands up to 0.5 units either side of the spawn point. B, D, E and
						// F land up to 3 units either side, and C lands exactly on it.
						monsterPoolA[i].transform.position = new Vector3(monPos.position.x + rangeX, monPos.position.y, monPos.position.z);
						monsterPoolA[i].SetActive(true);
						break;
					}
				}
				break;
				
			case 2:
				
				for(int i = 0; i < maxMonsterB; i++)
				{
					
					//false가 나오면 실행
					if(monsterPoolB[i].activeInHierarchy == false)
					{
						//랜덤을 주어서 monPos.position 위치 변경시키기
						float rangeX = Random.Range(-3f, 3f);
						monsterPoolB[i].transform.position = new Vector3(monPos.position.x + rangeX, monPos.position.y, monPos.position.z);
						monsterPoolB[i].SetActive(true);
						break;
		
					}
				}
				break;
			
			case 3:
				
				for(int i = 0; i < maxMonsterC; i++)
				{
					
					//false가 나오면 실행
					if(monsterPoolC[i].activeInHierarchy == false)
					{
						monsterPoolC[i].transform.position = new Vector3(monPos.position.x, monPos.position.y, monPos.position.z);
						monsterPoolC[i].SetActive(true);
						break;
					}
				}
				break;
				
			case 4:
				
				for(int i = 0; i < maxMonsterD; i++)
				{
					
					//false가 나오면 실행
					if(monsterPoolD[i].activeInHierarchy == false)
					{
						//랜덤을 주어서 monPos.position 위치 변경시키기
						float rangeX = Random.Range(-3f, 3f);
						monsterPoolD[i].transform.position = new Vector3(monPos.position.x + rangeX, monPos.position.y, monPos.position.z);
						monsterPoolD[i].SetActive(true);
						break;
		
					}
				}
				break;
				
			    case 5:
				
				    for(int i = 0; i < maxMonsterE; i++)
				    {
					
					    //false가 나오면 실행
					    if(monsterPoolE[i].activeInHierarchy == false)
					    {
						   //랜덤을 주어서 monPos.position 위치 변경시키기
						   float rangeX = Random.Range(-3f, 3f);
						   monsterPoolE[i].transform.position = new Vector3(monPos.position.x + rangeX, monPos.position.y, monPos.position.z);
						   monsterPoolE[i].SetActive(true);
						   break;
		
					   }
				    }
				    break;
							
				 case 6:
				
				    for(int i = 0; i < maxMonsterF; i++)
				    {
					
					    //false가 나오면 실행
					    if(monsterPoolF[i].activeInHierarchy == false)
					    {
						   //랜덤을 주어서 monPos.position 위치 변경시키기
						   float rangeX = Random.Range(-3f, 3f);
						   monsterPoolF[i].transform.position = new Vector3(monPos.position.x + rangeX, monPos.position.y, monPos.position.z);
						   monsterPoolF[i].SetActive(true);
						   break;
		
					   }
				    }
				    break;
							
				
		}

	// The only yield comes after the spawn, so the coroutine does all its work at once.
	yield return null;
	}
	#endregion	
}

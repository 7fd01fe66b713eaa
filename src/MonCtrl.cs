/*
 * Moves a monster sideways at a random speed in a random direction, and wraps it to the opposite
 * edge once it passes x = 4 or -4. It stops when told the player died and plays its attack
 * animation when the player touches it.
 */
using UnityEngine;

public class MonCtrl : MonoBehaviour {

	public float SpeedMax;
	public float SpeedMin;
	
	private Transform tr;
	
	private float moveSpeed;
	
	private Animator _animator;
	private int MonDiretion;

	// Use this for initialization
	void Start () 
	{
		tr = GetComponent<Transform>();
		moveSpeed = Random.Range(SpeedMax, SpeedMin);	
		
		_animator = gameObject.GetComponent<Animator>();
		
		// Integer Random.Range leaves out its upper bound, so this gives 1 or 2 and one direction
		// is always set. A negative x scale mirrors the model to face left.
		int random = Random.Range(1,3);
		
		//마리오 오른쪽으로 가기
		if(random == 1)
		{
			MonDiretion = 1;
			transform.localScale = new Vector3(1,1,1);
		}
		
		//마리오 왼쪽으로 가기
		if(random == 2)
		{
			MonDiretion = 2;
			transform.localScale = new Vector3(-1,1,1);
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		switch (MonDiretion) 
		{
			case 1:
					
				// x is read before this frame's step, so the jump to -4 comes one frame after the
				// monster has passed 4.
				float xPos = tr.position.x;
				  
				 tr.Translate(Vector3.right * moveSpeed * Time.deltaTime, Space.Self);
				if(xPos > 4)
				{
					tr.transform.position = new Vector3(-4, tr.position.y, tr.position.z);
				}	
				
				break;
			case 2:
				float xPos2 = tr.position.x;
				
				tr.Translate(Vector3.left * moveSpeed * Time.deltaTime, Space.Self);
				if(xPos2 < -4)
				{
					tr.transform.position = new Vector3(4, tr.position.y, tr.position.z);
				}		
				
				break;
		}
	
	}
	
	/// <summary>
	/// Every step is multiplied by moveSpeed, so zero freezes both directions.
	/// </summary>
	void OnPlayerDie()
	{
		//게임오버 시 멈추게 하기 
		moveSpeed = 0;
	}
	
	void OnTriggerEnter (Collider coll)
	{
		if(coll.gameObject.tag == "PLAYER")
		{
			_animator.SetBool("Attack", true);
		}
	}
	
}

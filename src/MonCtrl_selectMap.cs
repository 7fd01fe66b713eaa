/*
 * Moves a monster sideways at a random speed in a random direction and wraps it between x = -4 and
 * 4, as MonCtrl does. It has no death or touch handling, and a right-moving monster may also shift
 * its starting height.
 */
using UnityEngine;

public class MonCtrl_selectMap : MonoBehaviour {

	public float SpeedMax;
	public float SpeedMin;
	
	private Transform tr;
	
	private float moveSpeed;
	
	private Animator _animator;
	private int MonDiretion;
	
	private float PosX;
	private float PosY;
	private float PosZ;
	

	// Use this for initialization
	void Start () 
	{
		tr = GetComponent<Transform>();
		moveSpeed = Random.Range(SpeedMax, SpeedMin);	
		
		_animator = gameObject.GetComponent<Animator>();
		
		int random = Random.Range(1,3);
		int randomTransform = Random.Range(0,-3);
		
		// The scene position is saved before any change, so the offset is added to the placed
		// height. Only the right-moving case applies it, and left-movers keep their scene height.
		PosX = transform.position.x;
		PosY = transform.position.y;
		PosZ = transform.position.z;
		
		//마리오 오른쪽으로 가기
		if(random == 1)
		{
			MonDiretion = 1;
			transform.localScale = new Vector3(1,1,1);
			transform.position = new Vector3(PosX,PosY + randomTransform,PosZ);
			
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
					
				float xPos = tr.position.x;
				  
				 tr.Translate(Vector3.right * moveSpeed * Time.deltaTime, Space.Self);
				// The wrap test uses x from before this frame's step, so the monster crosses the
				// edge by one step before it is moved to the opposite side.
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
	
}

using UnityEngine;

/// <summary>
/// Turns this object off once it is BaseDist or more above the main camera.
/// </summary>
public class SetCtrl : MonoBehaviour {
	private Transform _cameraPos;
	private float basesPos;
	
	public float BaseDist = 12f;
	
	// Use this for initialization
	void Start () {
		// Needs an object named "Main Camera" in the scene.
		_cameraPos = GameObject.Find ("Main Camera").GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 basPos = transform.position;
		float basesComp = basPos.y - _cameraPos.position.y;
		
		// Only the upward gap counts; objects below the camera stay active.
		if(basesComp >= BaseDist)
		{

			gameObject.SetActive(false);
		}
		
		
		
	}
}

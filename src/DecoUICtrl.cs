using UnityEngine;

public class DecoUICtrl : MonoBehaviour {

	public Transform[] 	DecoHeadPrefabs;	
	GameObject[] 		DecoHead;
	
	public Transform marker;
	
	// Use this for initialization
	void Start () {

		// Creates one copy of each prefab at the marker. The copies are not parented to anything.
		DecoHead = new GameObject[DecoHeadPrefabs.Length];
		
		int count = 0;
		foreach (Transform DecoHeadPrefab in DecoHeadPrefabs)
		{			
			DecoHead[count++] = Instantiate(DecoHeadPrefab.gameObject, marker.position, Quaternion.identity) as GameObject;
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

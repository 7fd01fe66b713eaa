/*
 * At scene start, spawns the first character prefab at the first spawn point with no rotation and
 * stores it in spawnClone[0]. That array needs at least one slot.
 */
using UnityEngine;



public class CharacterSpawner : MonoBehaviour {

    public Transform OutOfLeft;
    public Transform Left;
    public Transform Middle;
    public Transform OutOfRight;
    public Transform Right;

	public Transform[] spawnPos;
	public GameObject[] Charcterprefab;
	public GameObject[] spawnClone;

	void Start(){
		spawn ();
	}
	
	void spawn(){

        spawnClone[0] = Instantiate(Charcterprefab[0], spawnPos[0].transform.position, Quaternion.Euler(0f, 0f, 0f)) as GameObject;

    }
}

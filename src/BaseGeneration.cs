/*
 * Each time the mouse button is released, spawns one randomly chosen base near monPos, shifted on
 * x by up to half a unit.
 */
using UnityEngine;
using System.Collections;

public class BaseGeneration : MonoBehaviour {

    private const int interValue = 30;

    private Vector3 basePos;

    public Transform monPos;
    
    public Transform[] Base = new Transform[7];
	
	void Update () {
        
        if (Input.GetMouseButtonUp(0))
        {
            StartCoroutine(CreateBases());
        }
	
	}

    IEnumerator CreateBases()
    {
        // The integer Range excludes its max, so this yields 1..7 and picks Base[0]..Base[6].
        int RandomBase = UnityEngine.Random.Range(1, 8);
        float curBasePosX = UnityEngine.Random.Range(-0.5f, 0.5f);
        
        basePos = new Vector3(monPos.position.x + curBasePosX, monPos.position.y, monPos.position.z);
        Instantiate(Base[RandomBase - 1], basePos, monPos.rotation);

        // Each release starts its own coroutine, so a wait from an earlier release does not delay
        // a new spawn.
        yield return new WaitForSeconds(interValue);

    }
}

/*
 * Recycles a single base once it is BaseDist or more above CameraPos. It moves by BaseMoveDistance
 * on y, to x within [-0.5, 0.5] and z 1. With the defaults, a base at y 8 with the camera at y 2
 * moves to y -4.
 */
using UnityEngine;

public class BaseMover_BK : MonoBehaviour
{
    public Transform CameraPos;

    private float basesPos;

    public float BaseMoveDistance = -12;
    public float BaseDist = 6;

    void Update()
    {
        Vector3 basesPos = transform.position;

        float dist = basesPos.y - CameraPos.position.y;

        if(dist >= BaseDist)
        {
            float curBasePosX = UnityEngine.Random.Range(-0.5f, 0.5f);

            basesPos.x = 0;
            basesPos.z = 1;

            transform.position = new Vector3(basesPos.x + curBasePosX, basesPos.y + BaseMoveDistance, basesPos.z);
        }

        
    }
}

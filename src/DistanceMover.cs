/*
 * Looks up a scene object named testB at start, and neither method changes any state.
 */
using UnityEngine;

public class DistanceMover : MonoBehaviour
{
    Transform cameraPosB;

    void Start()
    {
        GameObject originPos = GameObject.Find("testB");

        if (null != originPos)
        {
        }
    }

    void Update()
    {



    }
}

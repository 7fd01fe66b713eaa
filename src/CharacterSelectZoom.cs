/*
 * Plays the TweenScale forward on any collider tagged PLAYER that enters this trigger.
 */
using UnityEngine;

public class CharacterSelectZoom : MonoBehaviour
{
    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "PLAYER")
        {
            coll.gameObject.GetComponent<TweenScale>().PlayForward();
        }
    }
}

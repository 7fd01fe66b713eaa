/*
 * Waits in half-second steps until Unity Ads is initialized and an ad is ready, then ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class ADSInitializeCtrl : MonoBehaviour
{
    IEnumerator Start()
    {
        while ( !Advertisement.isInitialized || !Advertisement.IsReady() ) {
            yield return new WaitForSeconds( 0.5f );
        }
    }
}

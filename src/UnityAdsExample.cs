/*
 * Declares an empty component that imports Unity Ads but uses nothing from it.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour {
}

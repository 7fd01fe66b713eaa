/*
 * Generic base that hands out one scene instance of T. GetInstance caches the first object
 * FindObjectOfType finds, returns null while none exists, and searches again on later calls until
 * one is found.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    protected static T instance;

    public static T GetInstance
    {
        get
        {
            if (instance == null)
            {
				instance = FindObjectOfType(typeof (T)) as T;

                if (instance == null)
                {

                    return null;
                }
            }
            return instance;
        }
    }
}

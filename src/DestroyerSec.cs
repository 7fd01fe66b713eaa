/*
 * Destroys its own object half a second after starting, through a named Invoke.
 */
using UnityEngine;

public class DestroyerSec : MonoBehaviour
{

    void Start()
    {
        Invoke("Destroyer", 0.5f);
    }

    public void Destroyer()
    {
        Destroy(this.gameObject);
    }
}

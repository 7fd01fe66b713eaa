using UnityEngine;

public class DeadMessageCtrl : MonoBehaviour {
    public int deadMessageA;
    public int deadMessageB;
	GameUI gameUI;
	// Use this for initialization
	void Start () {
		 gameUI = GameObject.Find ("GameUI").GetComponent<GameUI> ();

	}

    /// <summary>
    /// Any collider that enters sends this object's two values, whatever its tag.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
    gameUI.DeadMessage (deadMessageA, deadMessageB);

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}

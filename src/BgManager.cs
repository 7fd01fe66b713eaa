/*
 * Lays out background strips along z when the "up" button is pressed. Each press picks one of
 * three prefabs and places one to seven copies one unit apart. displayer holds the next free z
 * across presses and starts at 12.
 */
using UnityEngine;

public class BgManager : MonoBehaviour {

    public GameObject Water;
    public GameObject Road;
    public GameObject Grass;

    private int firstRand;
    private int secondRand;

    private int displayer = 12;

    private Vector3 intPos = new Vector3(0, 0, 0);

	void Start () {
	}
	

	void Update () {

        // The "up" button must be defined in the Input Manager, or Unity throws an
        // ArgumentException.
        if (Input.GetButtonDown("up"))
        {

            firstRand = Random.Range(1, 4);

            if (firstRand == 1)
            {
                secondRand = Random.Range(1, 8);
                for (int i = 0; i < secondRand; i++)
                {
                    intPos = new Vector3(0f, 0f, displayer);
                    // Example: a first press that rolls Road and 3 places copies at z 12, 13 and
                    // 14, and the next press starts at 15.
                    displayer = displayer + 1;
                    GameObject inBg = Instantiate(Grass);
                    inBg.transform.position = intPos;
                }
            }

            if (firstRand == 2)
            {
                secondRand = Random.Range(1, 8);
                for (int i = 0; i < secondRand; i++)
                {
                    intPos = new Vector3(0f, 0f, displayer);
                    displayer = displayer + 1;
                    GameObject inBg = Instantiate(Road);
                    inBg.transform.position = intPos;
                }
            }

            if (firstRand == 3)
            {
                secondRand = Random.Range(1, 8);
                for (int i = 0; i < secondRand; i++)
                {
                    intPos = new Vector3(0f, 0f, displayer);
                    displayer = displayer + 1;
                    GameObject inBg = Instantiate(Water);
                    inBg.transform.position = intPos;
                }
            }
        }
	
	}
}

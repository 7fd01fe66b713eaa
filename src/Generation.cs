/*
 * Stacks background tiles downward on y when the "down" button is pressed. Each press picks grass,
 * road or water at random, and displayer holds the next y, starting at 1.
 */
using UnityEngine;

public class Generation : MonoBehaviour
{
    public GameObject Water;
    public GameObject Road;
    public GameObject Grass;
    public GameObject Free;

    private int firstRand;
    private int secondRand;

    private int displayer = 1;

    private Vector3 intPos = new Vector3(0, 0, 0);

    void Start() {

    }

    void Update() {

        if (Input.GetButtonDown("down"))
        {

            // The integer Range excludes its max, so this yields 1, 2 or 3.
            firstRand = Random.Range(1, 4);

            if (firstRand == 1)
            {
                // Range(1, 2) always yields 1, so each press places exactly one tile.
                secondRand = Random.Range(1, 2);
                for (int i = 0; i < secondRand; i++)
                {
                    intPos = new Vector3(0f, displayer, 0f);
                    // Example: three presses place tiles at y 1, 0 and -1, whatever types are
                    // rolled.
                    displayer = displayer - 1;
                    GameObject inBg = Instantiate(Grass);
                    inBg.transform.position = intPos;
                }
            }

            if (firstRand == 2)
            {
                secondRand = Random.Range(1, 2);
                for (int i = 0; i < secondRand; i++)
                {
                    intPos = new Vector3(0f, displayer, 0f);
                    displayer = displayer - 1;
                    GameObject inBg = Instantiate(Road);
                    inBg.transform.position = intPos;
                }
            }

            if (firstRand == 3)
            {
                secondRand = Random.Range(1, 2);
                for (int i = 0; i < secondRand; i++)
                {
                    intPos = new Vector3(0f, displayer, 0f);
                    displayer = displayer - 1;
                    GameObject inBg = Instantiate(Water);
                    inBg.transform.position = intPos;
                }
            }

            if (firstRand == 4)
            {
                secondRand = Random.Range(1, 2);
                for (int i = 0; i < secondRand; i++)
                {
                    intPos = new Vector3(0f, displayer, 0f);
                    displayer = displayer - 1;
                    GameObject inBg = Instantiate(Free);
                    inBg.transform.position = intPos;
                }
            }
        }
    }
}

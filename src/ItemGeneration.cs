/*
 * Spawns one item prefab at monPos on every mouse press.
 */
using UnityEngine;
using System.Collections;

public class ItemGeneration : MonoBehaviour {

    public Transform monPos;
    public Transform[] item = new Transform[8];

    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            CreateItem();
        }

    }

    void CreateItem()
    {
        StartCoroutine(CreateItems());
    }

    IEnumerator CreateItems()
    {

        // Yields 1..7, so with the default eight slots item[0]..item[6] can appear and item[7] is
        // never picked.
        int RandomItem = UnityEngine.Random.Range(1, 8);
        Instantiate(item[RandomItem - 1], monPos.position, monPos.rotation);

        yield return null;
    }

}

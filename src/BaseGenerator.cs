/*
 * Keeps three pools of ten inactive bases, one pool per prefab, and places bases from them on
 * clicks. Each frame, Update first deactivates any pooled base lying BaseDist or more above the
 * camera, which returns it to its pool. Then, unless the last UICamera hit was on the UI layer, a
 * click after jumpCoolTime moves this object down one unit and runs createBase. createBase picks a
 * pool at random and activates that pool's first inactive base at BasePos, shifted on x within
 * [-1, 1].
 */
using UnityEngine;
using System.Collections;

public class BaseGenerator : MonoBehaviour
{
    Vector3 startPos;
    Vector3 endPos;

    int JumpCount;

    public GameObject basePrefabA;
    public GameObject basePrefabB;
    public GameObject basePrefabC;

    GameObject[] basePoolA;
    GameObject[] basePoolB;
    GameObject[] basePoolC;

    float timer;

    Transform basePos;

    Transform cameraPos;

    /// <summary>
    /// With the default 0.5 s, clicks place at most two bases per second. The timer keeps counting
    /// even on frames that ignore clicks.
    /// </summary>
    public float jumpCoolTime = 0.5f;

    private int maxBaseA = 10;
    private int maxBaseB = 10;
    private int maxBaseC = 10;

    private float basesPos;

    public float BaseMoveDistance = -12;
    public float BaseDist = 6;

    void Start()
    {
        timer = 0;

        // GameObject.Find returns null when no object has the given name, so the scene needs
        // objects named BasePos and Main Camera or these lines throw. Each call returns that
        // object's own Transform, because GetComponentInChildren checks the object itself first.
        basePos = GameObject.Find("BasePos").GetComponentInChildren<Transform>();
        cameraPos = GameObject.Find("Main Camera").GetComponentInChildren<Transform>();
        
        basePoolA = new GameObject[maxBaseA];
        for (int i = 0; i < maxBaseA; ++i)
        {
            basePoolA[i] = Instantiate(basePrefabA) as GameObject;
            basePoolA[i].name = "BaseA_" + i;

            basePoolA[i].SetActive(false);            
        }

        basePoolB = new GameObject[maxBaseB];
        for (int i = 0; i < maxBaseB; ++i)
        {
            basePoolB[i] = Instantiate(basePrefabB) as GameObject;
            basePoolB[i].name = "BaseB_" + i;

            basePoolB[i].SetActive(false);
        }

        basePoolC = new GameObject[maxBaseC];
        for (int i = 0; i < maxBaseC; ++i)
        {
            basePoolC[i] = Instantiate(basePrefabC) as GameObject;
            basePoolC[i].name = "BaseC" + i;

            basePoolC[i].SetActive(false);
        }
        
    }

    void Update()
    {
        // This runs before the UI check below, so bases are still returned to their pools on
        // frames that exit early.
        for (int i = 0; i < maxBaseA; ++i)
        {
            Vector3 basesPos = basePoolA[i].transform.position;

            float dist = basesPos.y - cameraPos.position.y;

            // Example: with BaseDist 6 and the camera at y 0, a base at y 6 is deactivated and one
            // at y 5.9 stays.
            if (dist >= BaseDist)
            {
                basePoolA[i].SetActive(false);
            }
        }

        for (int i = 0; i < maxBaseB; ++i)
        {
            Vector3 basesPos = basePoolB[i].transform.position;

            float dist = basesPos.y - cameraPos.position.y;

            if (dist >= BaseDist)
            {
                basePoolB[i].SetActive(false);
            }
        }

        for (int i = 0; i < maxBaseC; ++i)
        {
            Vector3 basesPos = basePoolC[i].transform.position;

            float dist = basesPos.y - cameraPos.position.y;

            if (dist >= BaseDist)
            {
                basePoolC[i].SetActive(false);
            }
        }


        startPos = this.gameObject.transform.position;

        timer += Time.deltaTime;

        // Layer 5 is Unity's built-in UI layer.
        if (UICamera.lastHit.collider != null && UICamera.lastHit.collider.gameObject.layer == 5)
        {
            return;
        }

        if (Input.GetMouseButtonDown(0) && timer >= jumpCoolTime)
            {
            this.gameObject.transform.position = new Vector3(startPos.x, startPos.y - 1, startPos.z);

            StartCoroutine(createBase());
            timer = 0;
            }
    }

    IEnumerator createBase()
    {
        // The integer Range excludes 4, so each of the three pools has a one-in-three chance.
        int RandomBase = Random.Range(1, 4);

        switch (RandomBase)
        {
            case 1:
                for (int i = 0; i < maxBaseA; ++i)
                {
                    // If all ten bases of the chosen pool are active, the loop ends without
                    // placing anything.
                    if(basePoolA[i].activeInHierarchy == false)
                    {
                        float curBasePosX = UnityEngine.Random.Range(-1f, 1f);

                        basePoolA[i].transform.position = new Vector3(basePos.position.x + curBasePosX, basePos.position.y, basePos.position.z);
                        basePoolA[i].SetActive(true);
                        
                        break;
                    }
                }

                break;

            case 2:
                for (int i = 0; i < maxBaseB; ++i)
                {
                    if(basePoolB[i].activeInHierarchy == false)
                    {
                        float curBasePosX = UnityEngine.Random.Range(-1f, 1f);

                        basePoolB[i].transform.position = new Vector3(basePos.position.x + curBasePosX, basePos.position.y, basePos.position.z);
                        basePoolB[i].SetActive(true);
                        break;
                    }
                }
                break;

            case 3:
                for (int i = 0; i < maxBaseC; ++i)
                {
                    if(basePoolC[i].activeInHierarchy == false)
                    {
                        float curBasePosX = UnityEngine.Random.Range(-1f, 1f);

                        basePoolC[i].transform.position = new Vector3(basePos.position.x + curBasePosX, basePos.position.y, basePos.position.z);
                        basePoolC[i].SetActive(true);
                        break;
                    }
                }
                break;
        }

        // All placement happens before this yield, during the StartCoroutine call itself.
        yield return null;
    }
}

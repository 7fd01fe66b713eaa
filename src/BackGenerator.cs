/*
 * Follows the camera on the y axis and turns background layers on and off as a jump score adds up.
 * Update closes a share of the gap each frame, and JumpCounts compares the running total with
 * exact values.
 */
using UnityEngine;

public class BackGenerator : MonoBehaviour
{
    int JumpCount;
    int curJumpScore;

    public GameObject _backType1;
    public GameObject _backType2;
    public GameObject _backType3;
    public GameObject _backType4;
    public GameObject _backType5;
    public GameObject _backType6;
    public GameObject _backType7;

    Transform cameraPos;

    Vector3 shouldPos;

    int score;

    void Start()
    {
        curJumpScore = 0;
        score = 0;
        // GetComponentInChildren checks the object itself first, so this gets the camera's own
        // Transform.
        cameraPos = GameObject.Find("Main Camera").GetComponentInChildren<Transform>();
    }

    void Update()
    {
        // The factor is six times the frame time, about 0.1 at 60 fps, so roughly a tenth of the
        // gap closes each frame.
        shouldPos = Vector3.Lerp(this.gameObject.transform.position, cameraPos.position, Time.deltaTime * 6);

        this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, shouldPos.y, this.gameObject.transform.position.z);
    }


    public void JumpCounts(int score)
    {
        curJumpScore += score;

        // These checks use ==, so a total that steps over a value skips it. For example, adding 7
        // per call goes 56, 63 and never matches 60.
        if (curJumpScore == 60)
        {
            _backType1.SetActive(true);
        }

        if (curJumpScore == 120)
        {
            _backType2.SetActive(true);
        }

        if (curJumpScore == 200)
        {
            _backType3.SetActive(true);
            _backType1.SetActive(false);
        }

        if (curJumpScore == 300)
        {
            _backType4.SetActive(true);
            _backType2.SetActive(false);
        }

        if (curJumpScore == 400)
        {
            _backType5.SetActive(true);
            _backType3.SetActive(false);
        }

        if (curJumpScore == 500)
        {
            _backType6.SetActive(true);
            _backType4.SetActive(false);
        }
    }
}

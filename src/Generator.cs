/*
 * Moves this object down one unit per tap in a short lerp, counts taps as a score, and spawns
 * monsters, items and front pieces along the way. A tap made while the object is at rest is
 * handled in two passes. First it is ignored if it hit the UI layer; otherwise the lerp timer is
 * reset, and at fixed scores the monster level rises, background layers swap and curFront
 * advances. A second check on the same tap sets the next endPos, spawns through CreateVar and adds
 * one to the score. Trigger contacts spawn the next front piece and remove monsters, bases and
 * front pieces.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Generator : MonoBehaviour {

    private float lerpTime;
    private float currentLerpTime;

    Vector3 startPos;
    Vector3 endPos;

    public Transform chrPos;
    public Transform frontPos;

    public Transform[] Mon = new Transform[24];
    public Transform[] Base = new Transform[7];
    public Transform[] item = new Transform[24];
    public Transform[] front = new Transform[4];

    public Transform monPos;
    public Transform basePos;
    public Transform itemPos;

    public GameObject _backType1;
    public GameObject _backType2;
    public GameObject _backType3;
    public GameObject _backType4;
    public GameObject _backType5;
    public GameObject _backType6;
    public GameObject _backType7;

    private Vector3 monstersPos;
    private Vector3 basesPos;

    private int curIncreaseMonLv;
    private int IncreaseMonLv;
    private int IncreaseMon;

    private int curJumpScore;

    private int curFront;

    /// <summary>
    /// Starts at 1 so the first tap resets the lerp timer.
    /// </summary>
    private float perc = 1;

    public GameObject _set;

	// Use this for initialization
	void Start()
    {
        curFront = 1;
	}
	
	// Update is called once per frame
	void Update()
    {
        if (Input.GetMouseButtonUp(0) && base.gameObject.transform.position == endPos)
            {
            // The return skips the rest of Update, so a UI tap never starts a step.
            if (UICamera.lastHit.collider != null && UICamera.lastHit.collider.gameObject.layer == 5)
            {
                return;
            }

            // A tap needs the object at endPos, and Lerp reaches that only once perc is at least
            // 1. By then perc has already been snapped to 1, so this reset runs for every accepted
            // tap.
            if (perc == 1)
            {
                lerpTime = 1;
                currentLerpTime = 0;
            }


            // These checks run only for a tap that starts a step, before JumpCount below adds it,
            // so they see the previous score. Each increaseMonLv(2) widens the monster range by two
            // and also calls CreateVar.
            if (curJumpScore == 5)
            {
                increaseMonLv(2);
            }

            if (curJumpScore == 20)
            {
                increaseMonLv(2);
                // Layers switch on at 20, 80, 160, 240, 320, 360 and 400, and each one from 160
                // onward turns off the layer two steps back. As a result, two layers are active
                // from score 80 on.
                _backType1.SetActive(true);
                curFront = 2;
                _set.SetActive(false);
            }

            if (curJumpScore == 40)
            {
                increaseMonLv(2);
            }

            if (curJumpScore == 80)
            {
                increaseMonLv(2);
                _backType2.SetActive(true);
                curFront = 3;
            }

            if (curJumpScore == 120)
            {
                increaseMonLv(2);
            }

            if (curJumpScore == 160)
            {
                increaseMonLv(2);
                _backType3.SetActive(true);
                _backType1.SetActive(false);
                curFront = 4;
            }

            if (curJumpScore == 200)
            {
                increaseMonLv(2);
            }

            if (curJumpScore == 240)
            {
                increaseMonLv(2);
                _backType4.SetActive(true);
                _backType2.SetActive(false);
            }

            if (curJumpScore == 280)
            {
                increaseMonLv(2);
            }

            if (curJumpScore == 320)
            {
                increaseMonLv(2);
                _backType5.SetActive(true);
                _backType3.SetActive(false);
            }

            // This is the last of eleven raises, so the monster level ends at 22 after score 360.
            if (curJumpScore == 360)
            {
                increaseMonLv(2);
                _backType6.SetActive(true);
                _backType4.SetActive(false);
            }

            if (curJumpScore == 400)
            {
                _backType7.SetActive(true);
                _backType5.SetActive(false);
            }

            else
            {
                increaseMonLv(0);
            }
        }

        startPos = this.gameObject.transform.position;
        
        if (UnityEngine.Input.GetMouseButtonUp(0)&& base.gameObject.transform.position == endPos)
        {
            endPos = new Vector3(base.transform.position.x, base.transform.position.y - 1, base.transform.position.z);
            CreateVar();

            JumpCount(1);
        }
        
        // Each frame adds eight times the frame time, so with lerpTime 1 a step takes 0.125 s,
        // about 8 frames at 60 fps.
        currentLerpTime += Time.deltaTime * 8;
        perc = currentLerpTime / lerpTime;
        base.gameObject.transform.position = Vector3.Lerp(startPos, endPos, perc);
        
        // The snapped value is recomputed from currentLerpTime next frame, so the snap matters
        // only to the perc == 1 check on the next tap.
        if (perc > 0.8)
        {
            perc = 1;
        }
    }

    public void JumpCount(int score)
    {
        curJumpScore += score;
    }

    public void increaseMonLv(int IncreaseMon)
    {
        curIncreaseMonLv += IncreaseMon;
        CreateVar();
    }

    void OnTriggerEnter(Collider other)
    {
        switch (other.gameObject.tag)
        {
            case "FRONT":
                CreateFBase();

                // Front pieces and bases are removed one second after contact, and monsters at
                // once.
                Destroy(other.gameObject, 1);
                break;
            case "MONSTER":
                Destroy(other.gameObject);
                break;

            case "BASE":
                Destroy(other.gameObject, 1);
                break;
        }
    }
    
    void CreateVar()
    {
        StartCoroutine(CreateVars());
    }
    
    IEnumerator CreateVars()
    {
        
        // Spawns only while endPos lies at least one unit below startPos.
        if (endPos.y + 1 <= startPos.y)
        {
            float curMonPosX = UnityEngine.Random.Range(-3f, 3f);
            // Gives 1..lv+3, so Mon[0]..Mon[lv+2], up to the last monster. Example: lv 0 allows
            // Mon[0..2] and lv 2 allows Mon[0..4].
            int RandomMon = UnityEngine.Random.Range(1, Mathf.Min(curIncreaseMonLv + 4, Mon.Length + 1));
            monstersPos = new Vector3(monPos.position.x + curMonPosX, monPos.position.y, monPos.position.z);
            
            Instantiate(Mon[RandomMon - 1], monstersPos, monPos.rotation);


            // Random.Range(1, 24) yields 1..23, so item[0]..item[22] can appear.
            int RandomItem = UnityEngine.Random.Range(1, 24);
            Instantiate(item[RandomItem - 1], itemPos.position, itemPos.rotation);
        }
        yield return null;
    }
    
    void CreateFBase()
    {
        StartCoroutine(CreateFBases());
    }

    IEnumerator CreateFBases()
    {
        // curFront moves from 1 to 4 at scores 20, 80 and 160, which selects front[0] through
        // front[3].
        Instantiate(front[curFront - 1], frontPos.position, frontPos.rotation);
        yield return null;
    }
}

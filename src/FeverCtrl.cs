/*
 * Follows the character and counts fever events. Each DAMAGE contact schedules FeverOn after
 * _feverCountTime seconds, and FeverOn adds one to the saved "FEVERCOUNT" unless deadValue(1) has
 * been set, in which case it only shows the dead effect. Start resets the count to 0, and
 * CharacterCtrl.FeverAddCoin later pays one coin per count.
 */
using UnityEngine;

public class FeverCtrl : MonoBehaviour {


	
	int feverCount;
	
	public GameObject _feverFx;
	public GameObject _deadFx;
	
	/// <summary>
	/// A death registered within this delay after a hit turns that hit's FeverOn into the dead
	/// effect instead of a count.
	/// </summary>
	public float _feverCountTime = 0.4f;
	
	int DeadValue;
	
	public Transform _character;
	
	int Value;
	
	
	// Use this for initialization
	void Start () {
		

	feverCount = 0;
	
	PlayerPrefs.SetInt ("FEVERCOUNT", 0);
	PlayerPrefs.Save ();
	
	
	}

	void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "DAMAGE")
        {

		Invoke("FeverOn", _feverCountTime);
        }
	}
	
	
	public void deadValue(int Value)       
    {
        this.DeadValue = Value;
    }
	
	
	public void FeverOn() {
		
	
	if (DeadValue != 1) {
			Instantiate (_feverFx, transform.position, Quaternion.identity);
			feverCount ++;
			PlayerPrefs.SetInt ("FEVERCOUNT", feverCount);
			PlayerPrefs.Save ();
		}
	
	if(DeadValue == 1) {
			Instantiate (_deadFx, transform.position, Quaternion.identity);
		}
	}
	
	
	
	
	
	// Update is called once per frame
	void Update () {
	
	// Copies the character's position each frame, so this object's own trigger meets the same
	// DAMAGE colliders.
	this.gameObject.transform.position = new Vector3( _character.position.x, _character.position.y, _character.position.z);
	
	}
}

using UnityEngine;

public class PlaySoundButton : MonoBehaviour 
{
	/// <summary>
	/// Needs an AudioSource on this object; each call restarts the clip from the beginning.
	/// </summary>
	public void SoundPlay () 
	{
		//오디오 소스의 컴포넌트를 받아서 Play시킨다.
		GetComponent<AudioSource>().Play();
	}
}

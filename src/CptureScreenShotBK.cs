/*
 * Captures the screen as PNG bytes in a coroutine. It waits for end of frame, reads the whole
 * screen into an RGB24 texture, encodes that into imageByte and destroys the texture. It then
 * looks up the current Android activity and the Uri class.
 */
using UnityEngine;
using System.Collections;

public class CptureScreenShotBK : MonoBehaviour {


	private byte[] imageByte;


	public void CaptureScreenShot()
	{

		StartCoroutine (ScreenShot());
	}


	

	private IEnumerator ScreenShot()
	{



		yield return new WaitForEndOfFrame();
		
		Texture2D tex = new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,true);
		
		tex.ReadPixels(new Rect(0f,0f,Screen.width,Screen.height),0,0,true);
		tex.Apply();
		
		imageByte = tex.EncodeToPNG();
		DestroyImmediate(tex);
		
		AndroidJavaClass classPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject objActivity = classPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass classUri = new AndroidJavaClass("android.net.Uri");
		
	}
}

/*
 * Asks Unity for a 60 frames-per-second target through Application.targetFrameRate when the object
 * awakes.
 */
using UnityEngine;

public class FrameRateCtrl : MonoBehaviour {
	
	float worstFps = 100f;

	float deltaTime = 0.0f;
    GUIStyle style;
    Rect rect;

    float msec;
    float fps;
	string text;

	void Awake () {

		Application.targetFrameRate = 60;
		
	}
}

/*
 * Shows a frame-rate label and, when ForceMaxFPS is positive, caps the frame rate by busy-waiting.
 * Update stamps a deadline, LateUpdate spins until it passes, and OnGUI averages deltaTime over
 * each Refresh interval.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowFrames : UnityEngine.MonoBehaviour
{
	public float Refresh = .25f;
	public float ForceMaxFPS = -1;
private float fCollectTime = 0.001f;
private int iCollectOften = 1;
private int FPS = -1;
private float merkerUpdate = 0;
private float sleeper = -1;
private float fLimitFramesCounter;
private float tempForceMaxFPS;
	void Start () {
		UpdateSleeper();
	}
	void UpdateSleeper () {
		if (ForceMaxFPS > 0)
			sleeper = 1/ForceMaxFPS;
		else
			sleeper = -1;
		tempForceMaxFPS = ForceMaxFPS;
	}
	void Update () {
		fLimitFramesCounter = Time.realtimeSinceStartup+sleeper;
		if (tempForceMaxFPS != ForceMaxFPS) {
			UpdateSleeper ();
		}
	}
	void LateUpdate () {
		// With ForceMaxFPS 30, sleeper is about 0.0333, so each frame spins until roughly 33 ms
		// after its Update ran.
		if (sleeper >= 0) {
			do {
				
			} while(fLimitFramesCounter > Time.realtimeSinceStartup);
		}
	}
	void OnGUI () {
		if (merkerUpdate+Refresh < Time.time) {
			FPS = Mathf.FloorToInt(1/(fCollectTime/iCollectOften));
			merkerUpdate = Time.time;
			fCollectTime = 0;
			iCollectOften = 0;
		} else {
			fCollectTime += Time.deltaTime;
			iCollectOften++;
		}
		GUI.Label (new Rect(10, 120, 150, 20), "FPS: "+FPS);
	}
}

/*
 * Shows a frames-per-second reading in the top right corner, refreshed about once a second by a
 * coroutine that loops for the object's lifetime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class fps_sayac : MonoBehaviour
{
    private int FramesPerSec;
    private string fps;
    private float frequency = 1.0f;

    void Start()
    {
        StartCoroutine(FPS());
    }

    private IEnumerator FPS()
    {
        for (;;)
        {

            // Capture frame-per-second
            int lastFrameCount = Time.frameCount;
            float lastTime = Time.realtimeSinceStartup;
            yield return new WaitForSeconds(frequency);
            // The real elapsed time is measured instead of assuming frequency, because the wait
            // ends on a frame boundary; e.g. 58 frames over 1.02 seconds shows 57.
            float timeSpan = Time.realtimeSinceStartup - lastTime;
            int frameCount = Time.frameCount - lastFrameCount;

            // Display it
            fps = string.Format("FPS: {0}", Mathf.RoundToInt(frameCount / timeSpan));
        }
    }

    void OnGUI()
    {
        // fps is null until the first one-second sample has finished.
        GUI.Label(new Rect(Screen.width - 100, 10, 150, 20), fps);
    }
}

/*
 * Sets the main camera's orthographic size once at start from the screen ratio: 1280x800 gives
 * 1.6, so 45, and 1920x1080 gives about 1.778, so 39.
 */
using System;
using UnityEngine;

[Serializable]
public class AggiustaFovCamera : MonoBehaviour
{
    private float aspetto;

    public virtual void Start()
    {
        aspetto = Screen.width * 1.0f / Screen.height;

        if (aspetto <= 1.77f)
            Camera.main.orthographicSize = 45;
        else
            Camera.main.orthographicSize = 39;
    }
}

/*
 * Plays this object's animation and sound once when a round ends (Gioco.stato 3), and re-arms when
 * the next round begins (state 1).
 */
using System;
using UnityEngine;

[Serializable]
public class FineSchema : MonoBehaviour
{
    private bool fatto;

    public virtual void Update()
    {
        if (Gioco.stato == 3 && !fatto)
        {
            fatto = true;
            animation.Play();
            audio.Play();
        }

        if (Gioco.stato == 1)
            fatto = false;
    }
}

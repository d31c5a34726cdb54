/*
 * Keeps this object alive across scene loads instead of letting it be destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class Start_Music : MonoBehaviour
{
    public virtual void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }
}

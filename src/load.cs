/*
 * Hides this GameObject's renderer once, in Awake; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class load : MonoBehaviour
{
    public virtual void Awake()
    {
        GetComponent<Renderer>().enabled = false;
    }

    public virtual void Update()
    {
    }
}

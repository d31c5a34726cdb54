/*
 * Sound button: it shows the texture in blabla and plays its AudioSource each time a touch ends on
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class pulsante_verso : MonoBehaviour
{
    public Texture blabla;

    private Vector3 scala;

    public virtual void Start()
    {
        scala = transform.localScale;
        renderer.material.mainTexture = blabla;
    }

    public virtual void Update()
    {
        if(Input.touchCount > 0)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit = new RaycastHit();

            // A touch that hits nothing restores full scale, while one on another object leaves
            // the button shrunk.
            if(Physics.Raycast(ray,out hit,500))
            {
                if(hit.collider.name == gameObject.name)
                {
                    transform.localScale = scala * 0.9f;

                    if(Input.GetTouch(0).phase == TouchPhase.Ended)
                        audio.Play();
                }
            }
            else
                transform.localScale = scala;
        }
    }
}

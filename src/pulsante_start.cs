/*
 * Start button for a round, shown only while Gioco.stato is 0. A touch ending on it plays its
 * sound and sets state 1, which makes Gioco scatter the pieces. It stays hidden during play until
 * the round ends and Gioco returns to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class pulsante_start : MonoBehaviour
{
    private Vector3 scala;

    public virtual void Start()
    {
        scala = transform.localScale;
    }

    public virtual void Update()
    {
        if(Gioco.stato == 0)
        {
            renderer.enabled = true;

            if(Input.touchCount > 0)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit = new RaycastHit();

                if(Physics.Raycast(ray,out hit,500))
                {
                    if(hit.collider.name == gameObject.name)
                    {
                        transform.localScale = scala * 0.9f;

                        if(Input.GetTouch(0).phase == TouchPhase.Ended)
                        {
                            audio.Play();
                            // Full scale is restored here because the button is hidden from the
                            // next frame, and the no-touch restore below runs only in state 0.
                            transform.localScale = scala;

                            Gioco.stato = 1;
                        }
                    }
                }
            }
            else
            {
                if(transform.localScale == scala * 0.9f)
                    transform.localScale = scala;
            }
        }
        else
            renderer.enabled = false;
    }
}

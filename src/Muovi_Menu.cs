/*
 * Slides the menu strip sideways with touch drags and lets it glide to a stop. A drag sets h from
 * the finger's reversed horizontal change, clamped to ±10, and sets speed to 1; speed then drops
 * by 0.05 each frame. The strip is held between x 6 and 408, and spostamento marks the glide so
 * that level buttons ignore the lift that ends a swipe.
 */
using System;
using UnityEngine;

[Serializable]
public class Muovi_Menu : MonoBehaviour
{
    [NonSerialized]
    public static bool spostamento;

    private float h;
    private float speed;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                h = Input.GetTouch(0).deltaPosition.x * -1;

                if (h > 10)
                    h = 10;

                if (h < -10)
                    h = -10;

                speed = 1;
            }
        }

        // A swipe delta of 25 becomes h -10, giving steps of -9.5, then -9, and so on, until speed
        // falls to 0.1 and snaps to 0.
        if (speed > 0.1f)
        {
            speed = speed - 0.05f;
            spostamento = true;
        }
        else
            speed = 0;

        transform.Translate(h * speed, 0, 0);

        if (transform.position.x < 6)
        {
            Vector3 posizione = transform.position;
            posizione.x = 6;
            transform.position = posizione;
        }

        if (transform.position.x > 408)
        {
            Vector3 posizione = transform.position;
            posizione.x = 408;
            transform.position = posizione;
        }

        // spostamento is cleared only once no finger is down.
        if (Input.touchCount == 0)
            spostamento = false;
    }
}

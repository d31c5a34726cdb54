/*
 * Lets one puzzle piece be dragged while Gioco is in state 2, and snaps it home when the pointer
 * comes near its start position. The piece follows the shared pointer only while Gioco.colpito
 * equals its own name. Reaching home sets ok, plays the placement sound and adds one to
 * Gioco.aposto; the piece then stays at home until state 3 clears ok.
 */
using System;
using UnityEngine;

[Serializable]
public class Muovi_Pezzo : MonoBehaviour
{
    public bool ok;
    private string object_name;

    private Vector3 posizione;
    private float margine = 4;

    private string poscorrente;
    private string posposizione;
    private bool stampa;

    private Vector3 screenPos;
    private Vector3 offset;

    private Vector3 currentScreenPos;
    private Vector3 currentPos;

    public virtual void Start()
    {
        object_name = gameObject.name;
        // The position captured when Gioco adds this component is the piece's home and the target
        // of the snap test.
        posizione = transform.position;
    }

    public virtual void Update()
    {
        if (Gioco.stato == 2 && !ok)
        {
            if (Gioco.selezionato)
            {
                if (Gioco.colpito == object_name)
                {
                    Color colore = renderer.material.color;
                    colore.a = 1;
                    renderer.material.color = colore;

                    transform.position = new Vector3(Gioco.mousePointerWorldPos.x, posizione.y, Gioco.mousePointerWorldPos.z);

                    // Both axes must be strictly within margine of home: with a home x of 10, the
                    // pointer's x must lie between 6 and 14.
                    if (Gioco.mousePointerWorldPos.x > posizione.x - margine && Gioco.mousePointerWorldPos.x < posizione.x + margine)
                    {
                        if (Gioco.mousePointerWorldPos.z > posizione.z - margine && Gioco.mousePointerWorldPos.z < posizione.z + margine)
                        {

                            GameObject.Find("Pezzo_a_posto").audio.Play();
                            ok = true;
                            Gioco.aposto += 1;

                        }
                    }
                }
                else
                {
                    // While another piece is dragged, this one's alpha drops to 0. It returns to 1
                    // once nothing is selected.
                    Color colore = renderer.material.color;
                    colore.a = 0;
                    renderer.material.color = colore;
                }
            }
            else
            {
                Color colore = renderer.material.color;
                colore.a = 1;
                renderer.material.color = colore;
            }
        }
        else
        {
            // Outside play, and once placed, the piece is held at home, one unit lower.
            transform.position = new Vector3(posizione.x, posizione.y - 1, posizione.z);

            Color colore = renderer.material.color;
            colore.a = 1;
            renderer.material.color = colore;
        }

        if (Gioco.stato == 3)
            ok = false;
    }
}

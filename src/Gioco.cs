/*
 * Runs each puzzle round as a state machine in the static field stato, which the piece, button and
 * end-of-round scripts share. State 0 waits for the start button to set 1. State 1 scatters every
 * child piece and moves on to 2. State 2 turns mouse presses into a selected piece name that
 * Muovi_Pezzo reads. When the placed count aposto reaches numeropezzi, state 3 ends the round, and
 * attendi returns the game to 0 one second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Gioco : MonoBehaviour
{
    public int numeropezzi;

    [NonSerialized]
    public static int stato;

    [NonSerialized]
    public static string colpito;

    [NonSerialized]
    public static bool selezionato;

    [NonSerialized]
    public static Vector3 mousePointerWorldPos;

    [NonSerialized]
    public static int aposto;

    [NonSerialized]
    public static string reset;

    private float StartPosY;
    private GameObject verso_animale;

    private Vector3 posizione_verso;

    public virtual void Start()
    {
        // The object named blabla is parked at (1000,1000,1000) and brought back to its saved
        // position only when a round is complete.
        verso_animale = GameObject.Find("blabla");
        posizione_verso = verso_animale.transform.position;
        verso_animale.transform.position = new Vector3(1000, 1000, 1000);

        stato = 0;
        aposto = 0;

        // Each child renderer gets a collider, so raycasts can hit it by name, and a Muovi_Pezzo,
        // which drags it.
        foreach (Renderer renderer in GetComponentsInChildren(typeof(Renderer)))
        {
            renderer.gameObject.AddComponent("BoxCollider");
            renderer.gameObject.AddComponent("Muovi_Pezzo");
        }
    }

    public virtual void Update()
    {
        mousePointerWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (aposto == numeropezzi)
        {
            stato = 3;
            aposto = 0;
            verso_animale.transform.position = posizione_verso;
            StartCoroutine(attendi());
        }

        if (stato == 1)
        {
            foreach (Renderer renderer in GetComponentsInChildren(typeof(Renderer)))
            {
                StartPosY = renderer.transform.position.y;
                // The integer overload of Random.Range excludes its upper bound, so x lands in
                // -55..54, and the piece rises one unit above its current height.
                renderer.transform.position = new Vector3(UnityEngine.Random.Range(-55, 55), StartPosY + 1, UnityEngine.Random.Range(30, -30));
            }

            stato = 2;

            verso_animale.transform.position = new Vector3(1000, 1000, 1000);
        }

        if (stato == 2)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit = new RaycastHit();

                if (Physics.Raycast(ray, out hit, 500))
                {
                    // Hits on Sfondo are ignored, so colpito only names a piece. Pieces compare it
                    // with their own object name, so two pieces with the same name would move
                    // together.
                    if (hit.collider.name != "Sfondo")
                    {
                        colpito = hit.collider.name;
                        selezionato = true;
                    }
                }
            }

            if (Input.GetMouseButtonUp(0))
            {
                colpito = null;
                selezionato = false;
            }
        }
    }

    public virtual IEnumerator attendi()
    {
        yield return new WaitForSeconds(1);
        selezionato = false;
        stato = 0;
    }
}

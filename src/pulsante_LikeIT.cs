/*
 * Opens the share panel on request: pressing this button moves pannello_condividi from idle state
 * 0 to state 1, and the x key loads the Cammello scene.
 */
using System;
using UnityEngine;

[Serializable]
public class pulsante_LikeIT : MonoBehaviour
{
    public GameObject Pannello;

    private Vector3 scala;

    public virtual void Start()
    {
        scala = gameObject.transform.localScale;
    }

    public virtual void Update()
    {
        if(Input.GetMouseButton(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            // Rays reach only 100 units here. Full scale comes back only when a press hits nothing
            // at all.
            if(Physics.Raycast(ray,out hit,100))
            {
                if(hit.collider.name == gameObject.name)
                {
                    gameObject.transform.localScale = scala * 0.9f;

                    // Any state other than 0 is left alone, so pressing while the panel is open
                    // changes nothing.
                    if(pannello_condividi.stato == 0)
                        pannello_condividi.stato = 1;
                }
            }
            else
                gameObject.transform.localScale = scala;
        }
		
        if(Input.GetKeyDown("x"))
            Application.LoadLevel("Cammello");
    }
}

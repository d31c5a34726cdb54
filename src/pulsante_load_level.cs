/*
 * Level button in the sliding menu: a touch that ends on it shows the Load object and loads the
 * scene named in livello.
 */
using System;
using UnityEngine;

[Serializable]
public class pulsante_load_level : MonoBehaviour
{
    public string livello;
    public bool comprato;

    private Vector3 scala;

    public virtual void Start()
    {
        scala = gameObject.transform.localScale;
    }

    public virtual void Update()
    {
        if(Input.touchCount > 0)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit = new RaycastHit();

            if(Physics.Raycast(ray,out hit,500))
            {
                if(hit.collider.name == gameObject.name)
                {
                    transform.localScale = new Vector3(scala.x * 0.9f,scala.y * 0.9f,scala.z * 0.9f);

                    // Muovi_Menu.spostamento stays true while the menu still glides from a swipe.
                    // Lifting a finger after dragging across this button therefore loads nothing.
                    if(Input.GetTouch(0).phase == TouchPhase.Ended && !Muovi_Menu.spostamento)
                    {
                        GameObject.Find("Load").renderer.enabled = true;

                        Application.LoadLevel(livello);
                    }
                }
            }
            else
                transform.localScale = scala;
        }
    }
}

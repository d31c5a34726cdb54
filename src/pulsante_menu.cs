/*
 * Home button: a touch that ends on it shows the Load object and returns to the Menu_mob scene.
 */
using System;
using UnityEngine;

[Serializable]
public class pulsante_menu : MonoBehaviour
{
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

            // A touch that misses, or hits another object, leaves the scale unchanged until all
            // fingers lift.
            if(Physics.Raycast(ray,out hit,500))
            {
                if(hit.collider.name == gameObject.name)
                {
                    transform.localScale = scala * 0.9f;
					
                    if(Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        gameObject.transform.localScale = scala;
                        GameObject.Find("Load").renderer.enabled = true;

                        Application.LoadLevel("Menu_mob");
                    }
                }
            }
        }
        else
        {
			// With no touch, the shrunk scale goes back to full. Unity's Vector3 equality is
			// approximate, so the 0.9 product compares equal.
			if(gameObject.transform.localScale==scala*0.9f)
				gameObject.transform.localScale = scala;
        }
    }
}

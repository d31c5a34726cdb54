/*
 * Link button: a touch that ends on it opens the address held in indirizzo.
 */
using System;
using UnityEngine;

[Serializable]
public class pulsante_MoreGame : MonoBehaviour
{
    public string indirizzo;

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

            // A touch that hits nothing restores full scale, while a touch on another object
            // leaves the button shrunk.
            if(Physics.Raycast(ray,out hit,100))
            {
                if(hit.collider.name == gameObject.name)
                {
                    gameObject.transform.localScale = new Vector3(scala.x * 0.9f,scala.y * 0.9f,scala.z * 0.9f);

                    // Ended lasts one frame, so each tap opens the address once.
                    if(Input.GetTouch(0).phase == TouchPhase.Ended)
                        Application.OpenURL(indirizzo);
                }
            }
            else
                gameObject.transform.localScale = scala;
        }
    }
}

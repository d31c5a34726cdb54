using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class pulsante_facebook_menu : MonoBehaviour
{
    public virtual void Update()
    {
        if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit = new RaycastHit();

            // A touch counts as it begins, and only while FacebookPAN is away from x 0. The panel
            // plays its exit animation 12 seconds after it enters.
            if(GameObject.Find("FacebookPAN").transform.position.x != 0)
            {
                if(Physics.Raycast(ray,out hit,500))
                {
                    if(hit.collider.name == gameObject.name)
                    {
                        GameObject.Find("FacebookPAN").animation.Play("fb_entra");
                        StartCoroutine(attendi());
                    }
                }
            }
        }
    }

    public virtual IEnumerator attendi()
    {
        yield return new WaitForSeconds(12);
        GameObject.Find("FacebookPAN").animation.Play("fb_esci");
    }
}

/*
 * Panel button whose 3-second hold moves pannello_condividi to state 4, which shows the thank-you
 * texture and saves sharing as done, without opening anything.
 */
using System;
using UnityEngine;

[Serializable]
public class pannello_condividi_support : MonoBehaviour
{
    public Texture2D testodifondo;

    private float timer;

    private Vector3 scala;

    public virtual void Start()
    {
        scala = transform.localScale;
    }

    public virtual void OnDestroy()
    {
    }

    public virtual void Update()
    {
        if(Input.GetMouseButton(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            if(Physics.Raycast(ray,out hit,500))
            {
                if(hit.collider.name == gameObject.name)
                {
                    transform.localScale = scala * 0.9f;
                    GameObject.Find("Pannello_Testi").renderer.material.mainTexture = testodifondo;
                    // Resetting timerpannello on every held frame keeps the panel from closing at
                    // its 20-second limit.
                    pannello_condividi.timerpannello = 0;
                    timer += Time.deltaTime;

                    // The state check makes the assignment happen once, even though timer stays
                    // above 3.
                    if(timer > 3 && pannello_condividi.stato != 4)
                        pannello_condividi.stato = 4;
                }
            }
        }
        else
        {
            timer = 0;
            transform.localScale = scala;
        }
    }
}

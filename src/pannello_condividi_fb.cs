/*
 * Works like the mail button, but its hold opens a web page instead. State 4 then shows the
 * thank-you texture and saves sharing as done.
 */
using System;
using UnityEngine;

[Serializable]
public class pannello_condividi_fb : MonoBehaviour
{
	public Texture2D testodifondo;
	
    private float timer;
	
	private Vector3 scala;
	
    public virtual void Start()
    {
		scala = transform.localScale;
    }

    public virtual void Update()
    {
        // A hold of over 3 seconds opens the page once and moves the panel to state 4. Each frame
        // it is held resets the auto-close timer.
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
					pannello_condividi.timerpannello = 0;
                    timer += Time.deltaTime;

                    // Taking away this frame's deltaTime gives the previous total, so the page
                    // opens once per hold rather than on every frame past 3.
                    if(timer > 3 && timer - Time.deltaTime <= 3)
                    {
                        Application.OpenURL("http://www.facebook.com/examplekidsgames");

                        pannello_condividi.stato = 4;
                    }
                }
            }
        }
		else
		{
			// Releasing the press zeroes timer and restores full scale, so the next hold needs
			// another full 3 seconds.
			timer = 0;
			transform.localScale = scala;
		}
    }
}

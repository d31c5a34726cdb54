/*
 * Share button on the panel. Holding it shrinks it, swaps the Pannello_Testi texture and adds to
 * timer; the 3-second mark opens a mail draft and moves pannello_condividi to state 4.
 */
using System;
using UnityEngine;

[Serializable]
public class pannello_condividi_email : MonoBehaviour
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
        // A hold of over 3 seconds on this button opens one mail draft and marks sharing done.
        // Holding also keeps the panel from auto-closing.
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

                    // True only on the frame that timer crosses 3: with 0.02-second frames it goes
                    // from 2.99 to 3.01, and 3.01 > 3 while 2.99 <= 3.
                    if(timer > 3 && timer - Time.deltaTime <= 3)
                    {
                        Application.OpenURL("mailto:?subject=Dinopuzzle%20kids%20puzzle%20game&body=I%20like%20it.%20Download%20from%20http://www.kidsgames.example/games/dinopuzzle");
						
						pannello_condividi.stato = 4;
                    }
                }
            }
        }
		else
		{
			// Releasing the press starts the count again and restores full scale.
			timer = 0;
			transform.localScale = scala;
		}
    }
}

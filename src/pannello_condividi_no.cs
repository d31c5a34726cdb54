/*
 * Decline button: a hold of over 3 seconds slides the Condividi panel out, sets
 * pannello_condividi.stato to 5 and saves 5 under statocondivisione.
 */
using System;
using UnityEngine;

[Serializable]
public class pannello_condividi_no : MonoBehaviour
{
	public Texture2D testodifondo;
	
    private float timer;
	
	private Vector3 scala;
	
	public pannello_condividi_no()
	{
		oggetto = "Love it";
		testo = "Download from";
	}
	
	private string oggetto;
	private string testo;
	
    public virtual void Start()
    {
		scala = transform.localScale;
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
					// This button changes the texture on the Pannello object and, unlike the share
					// buttons, leaves timerpannello running.
					GameObject.Find("Pannello").renderer.material.mainTexture = testodifondo;
					timer += Time.deltaTime;

                    // There is no crossing test, so these steps repeat on every held frame once
                    // timer passes 3.
                    if(timer > 3)
                    {
                        GameObject.Find("Condividi").animation.Play("condividi_esci");
                        pannello_condividi.stato = 5;
						PlayerPrefs.SetInt("statocondivisione", 5);
                    }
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

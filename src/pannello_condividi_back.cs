/*
 * A press on this button while the Condividi object sits at x 0 shrinks the button and sets
 * pannello_condividi.stato to 3, which slides the panel out.
 */
using System;
using UnityEngine;

[Serializable]
public class pannello_condividi_back : MonoBehaviour
{
	private Vector3 scala;
	
    public virtual void Start()
    {
		scala = transform.localScale;
    }

    public virtual void Update()
    {
        if(Input.GetMouseButtonDown(0) && GameObject.Find("Condividi").transform.position.x == 0)
        {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();

			if(Physics.Raycast(ray,out hit,500))
			{
				if(hit.collider.name == gameObject.name)
				{
					transform.localScale = scala * 0.9f;
					pannello_condividi.stato = 3;
				}
			}
        }
		else
		{
			// Any frame without a fresh press restores full scale, so the shrink lasts one frame.
			if(gameObject.transform.localScale==scala*0.9f)
				gameObject.transform.localScale = scala;
		}
    }
}

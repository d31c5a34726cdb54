using System;
using UnityEngine;

[Serializable]
public class pannello_condividi_rate : MonoBehaviour
{
    public Texture2D testodifondo;

    private float timer;

    private Vector3 scala;

    public virtual void Start()
    {
        scala = transform.localScale;
    }

    /// <summary>
    /// The button must stay held for over 3 seconds before the store page opens, once a hold.
    /// Each frame it is held resets the panel's 20-second auto-close timer.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit, 500))
            {
                if (hit.collider.name == gameObject.name)
                {
                    transform.localScale = scala * 0.9f;
                    GameObject.Find("Pannello_Testi").renderer.material.mainTexture = testodifondo;
                    pannello_condividi.timerpannello = 0;
                    timer += Time.deltaTime;
                    
                    if (timer > 3 && timer - Time.deltaTime <= 3)
                    {
                        Application.OpenURL("market://details?id=com.example.kidspuzzle");

                        pannello_condividi.stato = 4;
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

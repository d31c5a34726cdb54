/*
 * Music toggle that survives scene changes. It stays hidden in the scene with build index 0 and
 * appears from the first later scene. A tap ending on it flips musicaon, swaps its texture, and
 * pauses or plays its AudioSource.
 */
using System;
using UnityEngine;

[Serializable]
public class pulsante_musica_OnOff : MonoBehaviour
{
    private bool musicaon;

    private Vector3 scala;

    public Texture2D TextureON;

    public Texture2D TextureOFF;

    public pulsante_musica_OnOff()
    {
        // The toggle starts in the on state, so the first tap calls musicaOFF.
        musicaon = true;
    }

    public virtual void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);

        scala = transform.localScale;
        renderer.enabled = false;
    }

    public virtual void Update()
    {
        // Nothing here hides the button again, so once shown it stays visible for the rest of the
        // run.
        if(Application.loadedLevel != 0)
            renderer.enabled = true;

        if(Input.touchCount > 0)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit = new RaycastHit();

            if(Physics.Raycast(ray,out hit,100))
            {
                if(hit.collider.name == gameObject.name)
                {
                    transform.localScale = scala * 0.9f;

                    // Ended lasts one frame, so each tap toggles once.
                    if(Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        if(musicaon)
                            musicaOFF();
                        else
                            musicaON();
                    }
                }
            }
        }
        else
        {
			if(transform.localScale==scala*0.9f)
				transform.localScale = scala;
        }
    }

    /// <summary>
    /// The two handlers must alternate, because each flips musicaon instead of setting it.
    /// </summary>
    public virtual void musicaOFF()
    {
        musicaon = !musicaon;
        renderer.material.mainTexture = TextureOFF;
        audio.Pause();
    }

    public virtual void musicaON()
    {
        musicaon = !musicaon;
        renderer.material.mainTexture = TextureON;
        audio.Play();
    }
}

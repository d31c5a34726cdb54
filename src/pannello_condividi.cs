/*
 * Drives the share panel through the shared static stato. State 0 waits until game time passes
 * tempo, and 1 slides the panel in. State 2 closes it after 20 seconds without a button hold, and
 * 3 slides it out and schedules the next showing. State 4 shows the thank-you texture and saves
 * sharing as done.
 */
using System;
using UnityEngine;

[Serializable]
public class pannello_condividi : MonoBehaviour
{
	public int tempo = 30;
	public Texture2D sfondo;
	public Texture2D sfondo_grazie;
	public GameObject PannelloTesti;
    
	private int aumento;
	
	[NonSerialized]
	public static float timerpannello;
	
	[NonSerialized]
	public static int stato;
	
	public virtual void Start()
	{
		aumento = tempo;
		
		if(Time.time > tempo)
			tempo = PlayerPrefs.GetInt("tempocondivisione");
	}
	
	public virtual void Update()
	{
		if(stato == 0)
		{
			if(Time.time > tempo)
				stato = 1;
		}
		
		if(stato == 1)
		{
			// Once fatto is saved as 1, the panel stays in state 1 and never opens.
			if(PlayerPrefs.GetInt("fatto") != 1)
			{
				stato = 2;
				animation.Play("condividi_entra");
				PannelloTesti.renderer.material.mainTexture = sfondo;
			}
		}
		
		if(stato == 2)
		{
			timerpannello += Time.deltaTime;
			if(timerpannello > 20)
				stato = 3;
		}
		
		if(stato == 3)
		{
			animation.Play("condividi_esci");
			timerpannello = 0;
			// With aumento at 30, a close at game time 50 saves 80. A later scene whose Start runs
			// past time 30 then reads 80 back.
			tempo = (int)(Time.time + aumento);
			
			PlayerPrefs.SetInt("tempocondivisione",tempo);
			
			stato = 0;
		}
		
		if(stato == 4)
		{
			PannelloTesti.renderer.material.mainTexture = sfondo_grazie;
			PlayerPrefs.SetInt("fatto",1);
		}
	}
}

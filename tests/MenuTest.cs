/*
 * Drives the menu through Partita, which relaunches the game fresh for each test, feeds the host
 * text commands such as down, move, up and wait, and captures what it prints. Each test then
 * checks camera position, renderers, audio or printed lines. Lancia or Avvia must run first,
 * because it resets the static state the scripts share.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTest
{
    [Fact]
    public void LoScorrimentoMuoveIlMenuENonApreLivelli()
    {
        Partita.Avvia();
        var camera = Camera.main.transform;

        // A swipe to the right that ends on a level button: the menu is already at its left edge.
        Partita.Esegui("down 250 427", "move " + Partita.Punto("Livello1"), "up");
        Assert.Equal(6, camera.position.x);
        Assert.DoesNotContain("load Cammello", Partita.Stampato);

        // Records camera x after each of 27 commands, a 100-pixel leftward drag then 24 waits of
        // 0.02 s, so passi holds 27 steps.
        var percorso = new List<float> { camera.position.x };
        foreach (var riga in new[] { "down 600 300", "move 500 300", "up" }.Concat(Enumerable.Repeat("wait 0.02", 24)))
        {
            Partita.Esegui(riga);
            percorso.Add(camera.position.x);
        }
        var passi = percorso.Zip(percorso.Skip(1), (a, b) => b - a).ToList();
        // Steps never reverse or exceed 10, so the camera glides for 16 to 19 frames and has
        // stopped by the last wait.
        Assert.All(passi, p => Assert.InRange(p, 0, 10));
        Assert.InRange(passi.Count(p => p > 0), 16, 19);
        Assert.Equal(0, passi[^1]);

        Partita.Esegui(Enumerable.Range(1, 60).Select(i => $"move {900 - 10 * i} 300").Append("up").ToArray());
        Assert.Equal(408, camera.position.x);
    }

    [Fact]
    public void UnToccoSulLivelloLoApre()
    {
        Partita.Avvia();
        var load = GameObject.Find("Load");
        Partita.Tocca("Livello1");

        // The Load overlay shows while the scene changes; Find after loading sees the new scene's
        // object, hidden again.
        Assert.True(load.renderer.enabled);
        Assert.Contains("load Cammello", Partita.Stampato);
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(GameObject.Find("Load").renderer.enabled);
    }

    [Fact]
    public void IlPulsanteMusicaSpegneERiaccende()
    {
        // Lancia skips the initial wait, so the music button is still hidden until 0.1 s pass.
        Partita.Lancia();
        var musica = GameObject.Find("Musica");
        Assert.False(musica.renderer.enabled);
        Partita.Esegui("wait 0.1");
        Assert.True(musica.renderer.enabled);

        Partita.Tocca("Musica");
        Assert.False(musica.audio.isPlaying);
        Assert.Equal("musica_off", musica.renderer.material.mainTexture.name);
        Partita.Tocca("Musica");
        Assert.True(musica.audio.isPlaying);
        Assert.Equal("musica_on", musica.renderer.material.mainTexture.name);
        // Each tap prints exactly one line, pause first and then sound.
        Assert.EndsWith("pause Musica\nsound Musica\n", Partita.Stampato);
    }

    [Fact]
    public void IlPannelloFacebookEntraEDopo12SecondiEsce()
    {
        Partita.Avvia();
        var facebook = GameObject.Find("FacebookPAN").transform;
        Partita.Tocca("Facebook");
        Assert.Equal(0, facebook.position.x);
        // The panel stays in place at 11.5 s and has moved out by 12.5 s.
        Partita.Esegui("wait 11.5");
        Assert.Equal(0, facebook.position.x);
        Partita.Esegui("wait 1");
        Assert.Equal(500, facebook.position.x);
        Assert.Contains("animation FacebookPAN fb_entra\nanimation FacebookPAN fb_esci\n", Partita.Stampato);
    }

    [Fact]
    public void AltriGiochiApreIlSuoIndirizzo()
    {
        Partita.Avvia();
        Partita.Tocca("AltriGiochi");

        Assert.Contains("open http://www.kidsgames.example/games\n", Partita.Stampato);
    }
}

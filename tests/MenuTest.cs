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

        var percorso = new List<float> { camera.position.x };
        foreach (var riga in new[] { "down 600 300", "move 500 300", "up" }.Concat(Enumerable.Repeat("wait 0.02", 24)))
        {
            Partita.Esegui(riga);
            percorso.Add(camera.position.x);
        }
        var passi = percorso.Zip(percorso.Skip(1), (a, b) => b - a).ToList();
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

        Assert.True(load.renderer.enabled);
        Assert.Contains("load Cammello", Partita.Stampato);
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(GameObject.Find("Load").renderer.enabled);
    }
}

/*
 * Opens Cammello from the menu and plays a round through the host. Via scatters the pieces, and
 * each piece follows a drag. A piece stays only when dropped on its starting spot, after which it
 * no longer moves. A finished round goes to stato 3 and then to 0 within about a second, ready for
 * Via again.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GiocoTest
{
    private static readonly string[] pezzi = { "Pezzo1", "Pezzo2", "Pezzo3" };

    // Opens "Cammello" from the menu and notes each piece's spot while the round waits.
    private static Dictionary<string, Vector3> Apri()
    {
        Partita.Avvia();
        Partita.Tocca("Livello1");
        Partita.Esegui("wait 0.1");
        return pezzi.ToDictionary(p => p, p => GameObject.Find(p).transform.position);
    }

    private static void Inizia()
    {
        Partita.Tocca("Via");
        Partita.Esegui("wait 0.1");
    }

    private static bool Posato(string pezzo) => GameObject.Find(pezzo).GetComponent<Muovi_Pezzo>().ok;

    // Presses the piece and drags whichever piece that selects onto its spot.
    private static void Posa(Dictionary<string, Vector3> posti, string pezzo)
    {
        Partita.Esegui("down " + Partita.Punto(pezzo));
        Partita.Esegui("move " + Partita.Punto(posti[Gioco.colpito]), "up");
    }

    private static void Completa(Dictionary<string, Vector3> posti)
    {
        // At most 10 drops are made, so the loop ends even if a drop places nothing; each pass
        // picks the first piece not yet placed.
        for (int i = 0; i < 10 && Gioco.stato == 2; i++)
            Posa(posti, pezzi.First(p => !Posato(p)));
    }

    [Fact]
    public void FinitoIlGiocoTornaLaNuvolettaEPoiSiRiparte()
    {
        var posti = Apri();
        Inizia();
        Completa(posti);

        Assert.Equal(3, Gioco.stato);
        Assert.Equal(new Vector3(35, 3, 22), GameObject.Find("blabla").transform.position);
        Partita.Esegui("wait 1.1");
        Assert.Equal(0, Gioco.stato);
        Assert.Single(Partita.Stampato.Split('\n'), l => l == "animation Fine fine");
        Assert.Single(Partita.Stampato.Split('\n'), l => l == "sound Fine");

        Inizia();
        Partita.Esegui("wait 2");
        Assert.Equal(2, Gioco.stato);
    }

    [Fact]
    public void LaNuvolettaRifaIlVerso()
    {
        var posti = Apri();
        Inizia();
        Completa(posti);
        Partita.Tocca("blabla");

        Assert.Contains("sound blabla", Partita.Stampato);
    }

    [Fact]
    public void IlPulsanteViaSparpagliaIPezzi()
    {
        Apri();
        var via = GameObject.Find("Via");
        Assert.True(via.renderer.enabled);
        Inizia();

        Assert.Contains("sound Via", Partita.Stampato);
        Assert.Equal(2, Gioco.stato);
        Assert.False(via.renderer.enabled);
        foreach (var pezzo in pezzi)
        {
            var posizione = GameObject.Find(pezzo).transform.position;
            Assert.InRange(posizione.x, -55, 55);
            Assert.InRange(posizione.z, -30, 30);
        }
    }

    [Fact]
    public void UnPezzoSegueIlDitoESiPosaSoloAlSuoPosto()
    {
        var posti = Apri();
        Inizia();
        Partita.Esegui("down " + Partita.Punto("Pezzo1"));
        var pezzo = GameObject.Find(Gioco.colpito);
        var altro = GameObject.Find(pezzi.First(p => p != pezzo.name));
        // A point 10 units off the piece's spot in both x and z, far enough that a drop there does
        // not place it.
        var lontano = posti[pezzo.name] + new Vector3(10, 0, 10);

        Partita.Esegui("move " + Partita.Punto(lontano));
        // The piece follows the finger to within 0.2 units.
        Assert.InRange(pezzo.transform.position.x, lontano.x - 0.2f, lontano.x + 0.2f);
        Assert.InRange(pezzo.transform.position.z, lontano.z - 0.2f, lontano.z + 0.2f);
        // While a piece is dragged the others are transparent; once it is released they are opaque
        // again.
        Assert.Equal(0, altro.renderer.material.color.a);
        Partita.Esegui("up", "wait 0.1");
        Assert.InRange(pezzo.transform.position.x, lontano.x - 0.2f, lontano.x + 0.2f);
        Assert.False(Posato(pezzo.name));
        Assert.Equal(2, Gioco.stato);
        Assert.Equal(1, altro.renderer.material.color.a);
        Assert.DoesNotContain("sound Pezzo_a_posto", Partita.Stampato);

        Partita.Esegui("down " + Partita.Punto(lontano), "move " + Partita.Punto(posti[pezzo.name]), "up");
        Assert.True(Posato(pezzo.name));
        Assert.Contains("sound Pezzo_a_posto", Partita.Stampato);
        // A placed piece is dragged back out, yet it stays exactly on its spot.
        Partita.Esegui("down " + Partita.Punto(posti[pezzo.name]), "move " + Partita.Punto(lontano), "up");
        Assert.Equal(posti[pezzo.name], pezzo.transform.position);
    }

    [Fact]
    public void UnToccoSulloSfondoNonSelezionaNulla()
    {
        Apri();
        Inizia();
        // This point lies on the backdrop, which spans x -70 to 70 and z -45 to 45, yet off every
        // other button. Its z of -40 is beyond the -35 that a scattered piece's edge can reach: z
        // down to -30, plus half of a 10 scale.
        Partita.Esegui("down " + Partita.Punto(new Vector3(-58, 0, -40)));

        Assert.False(Gioco.selezionato);
    }

    [Fact]
    public void IlPulsanteMenuTornaAlMenu()
    {
        Apri();
        var load = GameObject.Find("Load");
        Partita.Tocca("Menu");

        Assert.True(load.renderer.enabled);
        Assert.Contains("load Menu_mob\n", Partita.Stampato.Substring(Partita.Stampato.IndexOf("load Cammello")));
        // Index 1 is Menu_mob in the host's build order.
        Assert.Equal(1, Application.loadedLevel);
    }
}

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
}

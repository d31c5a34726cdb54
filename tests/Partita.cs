using System;
using System.IO;
using UnityEngine;

// The engine and the scripts keep static state, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as the host does, from a fresh launch, and keeps what the stand-in prints.
public static class Partita
{
    private static StringWriter stampato;

    public static string Stampato => stampato.ToString();

    // Clears what the last game left in memory, as a new process would (saved settings stay), then
    // loads scene 0.
    public static void Lancia(int larghezza = 1024, int altezza = 768)
    {
        GameObject.live.Clear();
        Application.levels.Clear();
        Input.touches.Clear();
        Time.time = 0;
        Gioco.selezionato = false;
        pannello_condividi.stato = 0;
        pannello_condividi.timerpannello = 0;
        stampato = new StringWriter();
        Console.SetOut(stampato);
        Host.Avvia(larghezza, altezza);
    }

    // Launches and runs on into the menu.
    public static void Avvia(int larghezza = 1024, int altezza = 768)
    {
        Lancia(larghezza, altezza);
        Esegui("wait 0.1");
    }

    public static void Esegui(params string[] righe)
    {
        foreach (var riga in righe)
            Host.Esegui(riga);
    }

    public static string Punto(Vector3 mondo) => Host.Schermo(mondo);

    public static string Punto(string oggetto) => Punto(GameObject.Find(oggetto).transform.position);

    public static void Tocca(string oggetto) => Esegui("down " + Punto(oggetto), "up");
}

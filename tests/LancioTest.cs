/*
 * Saves two settings, starts the game, and checks that scene 1 is loaded, that both settings read
 * 0 again and that the music object survives.
 */
using UnityEngine;
using Xunit;

public class LancioTest
{
    [Fact]
    public void IlLancioApreIlMenuETieneLaMusica()
    {
        PlayerPrefs.SetInt("tempocondivisione", 80);
        PlayerPrefs.SetInt("fatto", 1);
        Partita.Avvia();

        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("tempocondivisione"));
        Assert.Equal(0, PlayerPrefs.GetInt("fatto"));
        Assert.NotNull(GameObject.Find("Musica"));
    }
}

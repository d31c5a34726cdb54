using UnityEngine;
using Xunit;

public class LancioTest
{
    [Fact]
    public void IlLancioApreIlMenuETieneLaMusica()
    {
        Partita.Avvia();

        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("load Menu_mob", Partita.Stampato);
        Assert.Equal(0, PlayerPrefs.GetInt("tempocondivisione"));
        Assert.Equal(0, PlayerPrefs.GetInt("fatto"));
        var musica = GameObject.Find("Musica");
        Assert.NotNull(musica.GetComponent<Start_Music>());
        Assert.NotNull(musica.GetComponent<pulsante_musica_OnOff>());
        Assert.True(musica.audio.isPlaying);
    }
}

/*
 * Opens the menu and drives the share panel through the host. It checks when the panel comes in
 * and goes away, that holding a button past 3 seconds acts once and marks sharing done, and that
 * the back and No buttons send the panel off, No for good.
 */
using UnityEngine;
using Xunit;

public class CondividiTest
{
    /// <summary>
    /// The panel's x is 1000 when it is sent away and 0 when it is shown.
    /// </summary>
    private static float X => GameObject.Find("Condividi").transform.position.x;

    private static string Testo => GameObject.Find("Pannello_Testi").renderer.material.mainTexture.name;

    // Opens the menu and brings the panel in with the like button.
    private static void Apri()
    {
        Partita.Avvia();
        Partita.Esegui("down " + Partita.Punto("LikeIT"), "up");
    }

    [Fact]
    public void IlPannelloEntraEdEsceAiSuoiTempi()
    {
        Partita.Avvia();
        Partita.Esegui("wait 29.5");
        Assert.Equal(1000, X);
        Partita.Esegui("wait 1");
        Assert.Equal(0, X);
        Assert.Equal("sfondo", Testo);
        Partita.Esegui("wait 20");
        Assert.Equal(1000, X);
        // The next showing is aumento seconds on, cut down to a whole second.
        Partita.Esegui("wait 28");
        Assert.Equal(1000, X);
        Partita.Esegui("wait 2");
        Assert.Equal(0, X);
    }

    [Fact]
    public void IlLikeChiamaIlPannelloEIlTastoXApreCammello()
    {
        Apri();
        Assert.Equal(0, X);
        Partita.Esegui("key x");

        Assert.Contains("load Cammello", Partita.Stampato);
    }

    // Each hold button shows its hint and keeps the panel in; only a hold of over 3 seconds acts, once.
    [Theory]
    [InlineData("Email", "open mailto:?subject=")]
    [InlineData("Fb", "open http://www.facebook.com/")]
    [InlineData("Vota", "open market://details?id=")]
    [InlineData("Supporto", null)]
    public void TenerePremutoCondivide(string tasto, string pagina)
    {
        Apri();
        Partita.Esegui("down " + Partita.Punto(tasto), "wait 2");
        Assert.Equal("testo_" + tasto, Testo);
        Assert.True(pannello_condividi.timerpannello < 0.1f);
        // After a first hold of 2 seconds, a new press of the same button is held 2 and then 3
        // more seconds, 5 in all, so only that press passes the 3-second mark.
        Partita.Esegui("up", "down " + Partita.Punto(tasto), "wait 2");
        Assert.DoesNotContain("open", Partita.Stampato);
        Assert.Equal(0, PlayerPrefs.GetInt("fatto"));

        Partita.Esegui("wait 3", "up", "wait 0.1");
        if (pagina != null)
            Assert.Single(Partita.Stampato.Split('\n'), riga => riga.StartsWith(pagina));
        Assert.Equal("sfondo_grazie", Testo);
        Assert.Equal(1, PlayerPrefs.GetInt("fatto"));
    }

    [Fact]
    public void DopoLaCondivisioneIlPannelloNonTorna()
    {
        Apri();
        // A hold of 3.2 seconds passes the 3-second mark.
        Partita.Esegui("down " + Partita.Punto("Email"), "wait 3.2", "up");
        Partita.Tocca("Indietro");
        Partita.Esegui("wait 40");

        Assert.Equal(1000, X);
    }

    [Fact]
    public void IndietroChiudeIlPannello()
    {
        Apri();
        Partita.Tocca("Indietro");

        Assert.Equal(1000, X);
        Assert.Contains("animation Condividi condividi_esci", Partita.Stampato);
    }

    [Fact]
    public void NoLoChiudePerSempre()
    {
        Apri();
        Partita.Esegui("down " + Partita.Punto("No"), "wait 3.2", "up");
        Assert.Equal(1000, X);
        Assert.Equal(5, pannello_condividi.stato);
        Assert.Equal(5, PlayerPrefs.GetInt("statocondivisione"));
        Partita.Esegui("wait 60");

        Assert.Equal(1000, X);
    }
}

/*
 * Starts the game at two screen sizes, sends key x, waits 0.1 seconds, and checks the main
 * camera's orthographic size for each.
 */
using UnityEngine;
using Xunit;

public class CameraTest
{
    [Theory]
    [InlineData(1024, 768, 45)]
    [InlineData(1920, 1080, 39)]
    public void LaCameraSiAdattaAlloSchermo(int larghezza, int altezza, float dimensione)
    {
        Partita.Avvia(larghezza, altezza);
        Partita.Esegui("key x", "wait 0.1");

        Assert.Equal(dimensione, Camera.main.orthographicSize);
    }
}

using UnityEngine;
using Xunit;

// The engine and the scripts keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CameraTest
{
    [Theory]
    [InlineData(1024, 768, 45)]
    [InlineData(1920, 1080, 39)]
    public void LaCameraSiAdattaAlloSchermo(int larghezza, int altezza, float dimensione)
    {
        Screen.width = larghezza;
        Screen.height = altezza;
        Application.levels.Clear();
        Application.levels.Add(("Cammello", () => new GameObject("Camera").AddComponent<Camera>().gameObject.AddComponent<AggiustaFovCamera>()));
        Application.LoadLevel(0);
        Application.Frame();
        Application.Frame();

        Assert.Equal(dimensione, Camera.main.orthographicSize);
    }
}

/*
 * Tests the loading screen and the exit script by advancing frames and then reading Application,
 * an Image's fill and the console output.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Stage
{
    [Fact]
    public void LoadingFillsTheBarLogsAndLoadsTheMainMenuAtHundred()
    {
        GameObject bar = new GameObject("bar");
        Image image = bar.AddComponent<Image>();
        loading screen = new GameObject("loading").AddComponent<loading>();
        screen.LoadingBar = bar.transform;
        Set(screen, "speed", 50f);
        // Captured so the logged amount can be read; restored in finally even when an assertion
        // fails.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Frame();
            Assert.Equal(0.05f, image.fillAmount, 4);
            Assert.Equal("5", log.ToString().Trim());
            Assert.Null(Application.loadedLevel);

            // At 5 a frame the amount reaches 100 on the twentieth frame; running to 22 frames
            // shows that the fill then stays at 1.
            for (int i = 0; i < 21; i++)
            {
                Frame();
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal("main_menu", Application.loadedLevel);
        Assert.Equal(1f, image.fillAmount, 4);
    }

    [Fact]
    public void EscapeQuitsTheGame()
    {
        new GameObject("menu").AddComponent<exit>();
        Frame();
        Assert.False(Application.quitRequested);

        Input.SetKey(KeyCode.Escape, true);
        Frame();
        Assert.True(Application.quitRequested);
    }
}

/*
 * Feeds Player one key and elapsed seconds per frame, checking the count, tempo and OK text
 * returned and that Escape sets the quit flag.
 */
using UnityEngine;
using Xunit;

public class PlayerTests {
    [Fact]
    public void TapsShowCountTempoAndOkUntilAnUnevenTap() {
        var player = new Player();
        // Twelve taps, half a second apart.
        for (int i = 0; i < 12; i++) player.Frame(' ', 0.5f);
        Assert.Equal("13 120", player.Frame(' ', 0.5f));
        Assert.Equal("14 120 OK", player.Frame(' ', 2f));
        Assert.Equal("0 ", player.Frame(' ', 0.5f));
    }

    [Fact]
    public void ResetClearsAndEscapeQuits() {
        var player = new Player();
        for (int i = 0; i < 3; i++) player.Frame(' ', 0.5f);
        Assert.Equal("0 ", player.Frame('r', 0.5f));
        player.Frame((char)KeyCode.Escape, 0f);
        Assert.True(Application.quit);
    }
}

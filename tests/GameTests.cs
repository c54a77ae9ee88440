/*
 * xUnit tests that drive Play frame by frame and check the status line it returns. Run resets the
 * time scale and quit flag and loads a scene, unless the scene is null, in which case it continues
 * the current state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Run(string scene, params string[] lines)
    {
        if (scene != null) { Time.timeScale = 1; Application.quitting = false; Play.Load(scene); }
        // Only the last frame's status is kept, and no lines give "".
        return lines.Aggregate("", (_, line) => Play.Frame(line));
    }

    static string[] Repeat(string line, int n) => Enumerable.Repeat(line, n).ToArray();

    [Fact]
    public void StartScreen() => Assert.StartsWith("gameScene ", Run("start screen", "", "Start"));

    [Fact]
    public void Walking()
    {
        // One frame moves 0.2, which is 10 units per second at the stub's 0.02 deltaTime.
        Assert.Contains("(0.00, 1.00, 0.20)", Run("gameScene", "Vertical=1"));
        // With LeftShift the step is 0.4 (0.60 - 0.20), twice the walking step.
        Assert.Contains("(0.00, 1.00, 0.60)", Run(null, "Vertical=1, LeftShift"));
        Assert.Contains("(0.00, 1.15, 0.60)", Run(null, "Jump"));
        Assert.Contains("(0.00, 1.00, 0.60)", Run(null, Repeat("", 100)));
        // Holding Jump for a second frame gives the same result as one Jump followed by no input.
        Assert.Equal(Run("gameScene", "Jump", ""), Run("gameScene", "Jump", "Jump"));
    }

    [Fact]
    public void Looking() => Assert.Contains("turn=90 look=-90 timeScale=1 cursor=Locked", Run("gameScene", "Mouse X=10, Mouse Y=20"));

    [Fact]
    public void Coins()
    {
        // Six steps of 0.2 bring z to 1.2, within 0.5 of the first coin's box, whose edge is at z
        // 1.5.
        Assert.Contains("Score:1 ", Run("gameScene", Repeat("Vertical=1", 6)));
        Run("gameScene");
        // A controller without the Player tag touching a coin leaves the score at 0.
        new GameObject("crate", new CharacterController()) { transform = { position = new(0, 1, 2) } };
        Assert.Contains("Score:0 ", Run(null, "", ""));
    }

    [Fact]
    public void TheEnd() => Assert.StartsWith("End screen ", Run("gameScene", Repeat("Vertical=1", 96)));

    [Fact]
    public void PauseMenu()
    {
        Assert.Contains("(0.00, 1.00, 0.00) turn=0 look=0 timeScale=0 cursor=None", Run("gameScene", "P", "Vertical=1"));
        Assert.Contains("timeScale=1 cursor=Locked", Run(null, "Continue"));
        Assert.Matches("^start screen .* timeScale=1 ", Run("gameScene", "P", "Reset"));
        // Without P the panel stays inactive, so its Quit button can't be clicked.
        Assert.NotEqual("quit", Run("gameScene", "", "Quit"));
        Assert.Equal("quit", Run("gameScene", "P", "Quit"));
    }

    [Fact]
    public void Portal() => Assert.Contains("(-40.00, -18.00, 2.00)", Run("gameScene", Repeat("Horizontal=1", 43)));

    [Fact]
    public void EndScreen()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Assert.Contains("cursor=None", Run("End screen", ""));
        Assert.Equal("quit", Run(null, "Quit"));
    }
}

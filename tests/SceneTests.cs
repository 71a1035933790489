using System;
using UnityEngine;
using Xunit;

public class SceneTests
{
    const string Hi = "Hi, I'm professor Marlow! I'll be walking you through this wonderful app!";

    [Fact]
    public void MainMenuOpensThePresentationAndTheEditorAndExits()
    {
        Scene scene = new Scene();
        Assert.Equal("main menu", scene.Frame());
        Assert.Matches(@"^0/2 .* \| professor: slideChange hake[123] \|", scene.Step("startGame"));
        scene.Step("nextslide");
        Assert.Equal("main menu", scene.Step("backMenufromPlay"));
        Assert.StartsWith("0/2 | " + Hi, scene.Step("startGame"));
        scene.Step("backMenufromPlay");
        Assert.StartsWith("0/2 | ", scene.Step("editGame"));
        Assert.Equal("main menu", scene.Step("backMenufromEdit"));
        bool quit = false;
        Action quitting = () => quit = true;
        Application.quitting += quitting;
        scene.Step("exitGame");
        Application.quitting -= quitting;
        Assert.True(quit);
    }
}

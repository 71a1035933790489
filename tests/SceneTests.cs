/*
 * Drives Scene through its text commands and checks the one-line frames it returns, covering the
 * main menu, the slide editor, picking a picture through redirected console input, and stepping
 * through the presentation. Regexes replace exact text wherever any of the three professor clips
 * may appear.
 */
using System;
using System.IO;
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
        // The pattern accepts hake1, hake2 or hake3, so it passes whichever clip is chosen.
        Assert.Matches(@"^0/2 .* \| professor: slideChange hake[123] \|", scene.Step("startGame"));
        scene.Step("nextslide");
        Assert.Equal("main menu", scene.Step("backMenufromPlay"));
        // Starting again after leaving mid-presentation must show slide 0 again.
        Assert.StartsWith("0/2", scene.Step("startGame"));
        scene.Step("backMenufromPlay");
        Assert.StartsWith("0/2", scene.Step("editGame"));
        Assert.Equal("main menu", scene.Step("backMenufromEdit"));
        bool quit = false;
        // This handler subscribes to a static event, so it stays attached for the rest of the
        // process.
        Application.quitting += () => quit = true;
        scene.Step("exitGame");
        Assert.True(quit);
    }

    [Fact]
    public void EditorStepsAddsAndRemovesSlides()
    {
        Scene scene = new Scene();
        scene.Frame();
        // The expected strings put the highest index after the slash: three starting slides show
        // /2, and a fourth shows /3.
        Assert.Equal($"0/2 | {Hi} | picture1", scene.Step("editGame"));
        Assert.Equal("0/2 | Hello | picture1", scene.Step("text Hello"));
        // At index 0, stepping back and removing must leave both the index and the slide count
        // unchanged.
        Assert.Equal("0/2 | Hello | picture1", scene.Step("subtractSlideNumber"));
        Assert.Equal("0/2 | Hello | picture1", scene.Step("removeSlide"));
        scene.Step("addSlideNumber");
        scene.Step("addSlideNumber");
        // Stepping past the last slide adds an empty one with no picture.
        Assert.Equal("3/3 |  | ", scene.Step("addSlideNumber"));
        // Removing the last slide moves the view back to the new last index.
        Assert.Equal("2/2 | But seriously, where is the cybertruck! | picture3", scene.Step("removeSlide"));
        Assert.StartsWith("1/2 | Did you know", scene.Step("subtractSlideNumber"));
    }

    [Fact]
    public void PickedPictureGoesToTheSlideAndTheBoard()
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        // Standard input answers three file dialogs in turn: the existing file, a missing one, and
        // an empty line, which the dialog stub ignores.
        Console.SetIn(new StringReader(path + "\n" + path + ".missing\n\n"));
        Scene scene = new Scene();
        scene.Frame();
        scene.Step("editGame");
        Assert.Equal($"0/2 | {Hi} | {path}", scene.Step("OpenFileBrowser"));
        Assert.Equal(new byte[] { 1, 2, 3 }, scene.database.slideList[0].slideImage.bytes);
        Assert.EndsWith(path, scene.Step("OpenFileBrowser"));
        // The missing file leaves the picture as it was, and the read error's message reaches the
        // redirected log.
        Assert.Contains("Could not find file", log.ToString());
        Assert.EndsWith(path, scene.Step("OpenFileBrowser"));
        scene.Step("backMenufromEdit");
        // The picked texture must also show on the board once the presentation starts.
        Assert.StartsWith($"0/2 | {Hi} | {path} |", scene.Step("startGame"));
        File.Delete(path);
    }

    [Fact]
    public void PresentationStepsThroughTheSlidesAndStopsAtBothEnds()
    {
        Scene scene = Presenting();
        foreach ((string click, string shown) in new[] { ("backslide", "0/2 . Hi.* picture1"), ("nextslide", "1/2 . Did.* picture2"), ("nextslide", "2/2 . But.* picture3"), ("nextslide", "2/2 . But.* picture3"), ("backslide", "1/2 . Did.* picture2") })
        {
            // Clearing these before each click proves that this click set them, not an earlier
            // one.
            scene.game.hake.trigger = null;
            scene.hakeSource.clip = null;
            Assert.Matches($@"^{shown} \| professor: slideChange hake[123] \|", scene.Step(click));
        }
    }

    [Fact]
    public void ProfessorDancesAndTalksAndBabcockPlays()
    {
        Scene scene = Presenting();
        // Dancing sets the griddy trigger and clip and leaves babcock's trigger empty.
        Assert.EndsWith("professor: griddy griddy | babcock: ", scene.Step("griddy"));
        Assert.Matches(@"professor: slideChange hake[123] \| babcock: $", scene.Step("hakeTalk"));
        Assert.EndsWith("babcock: thornbury", scene.Step("babcockPlay"));
    }

    static Scene Presenting()
    {
        Scene scene = new Scene();
        scene.Frame();
        scene.Step("startGame");
        return scene;
    }
}

/*
 * Runs a console version of a Unity scene: the loop prints a first frame, then passes each input
 * line to Scene.Step and prints the frame it returns, until input ends or Application.quitting
 * fires. Scene wires the objects in its constructor; Step turns a line into a method call on
 * components, and Frame sends Start and Update to active objects and renders the visible menu as
 * one line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// The flag is checked only after a step's frame is printed, so the frame of the step that quit
// still appears.
bool quit = false;
Application.quitting += () => quit = true;
Scene scene = new Scene();
// This first frame runs Start and Update once on the objects that are active at startup.
Console.WriteLine(scene.Frame());
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    Console.WriteLine(scene.Step(line));
}

// The Unity player's part: the scene's objects, wired, their frames and clicks.
public class Scene
{
    List<GameObject> objects = new List<GameObject>();
    HashSet<GameObject> started = new HashSet<GameObject>();
    GameObject editmenu;
    GameObject playmenu;
    public DATABASE database;
    public game_manager game;
    public AudioSource hakeSource;

    public Scene()
    {
        database = Add("database").AddComponent<DATABASE>();
        menu_script menu = Add("canvas").AddComponent<menu_script>();
        menu.mainmenu = Add("mainmenu");
        menu.editmenu = editmenu = Add("editmenu");
        menu.playmenu = playmenu = Add("playmenu");
        menu.playstuff = Add("playstuff");
        // Only the main menu's objects start out active, so the menus hidden here are started on
        // the first Frame after a step shows them.
        editmenu.SetActive(false);
        playmenu.SetActive(false);
        menu.playstuff.SetActive(false);

        database.rawImage = editmenu.AddComponent<RawImage>();
        database.inputBox = editmenu.AddComponent<TMP_InputField>();
        database.numberDisplay = editmenu.AddComponent<TMP_Text>();
        database.slideList = new List<slide_object>();
        database.picture1 = new Texture2D { name = "picture1" };
        database.picture2 = new Texture2D { name = "picture2" };
        database.picture3 = new Texture2D { name = "picture3" };
        FileBrowserUpdate browser = editmenu.AddComponent<FileBrowserUpdate>();
        browser.rawImage = database.rawImage;
        browser.database = database;

        game = playmenu.AddComponent<game_manager>();
        game.databaseSlides = database;
        game.board = Add("board");
        game.board.AddComponent<Renderer>();
        // Both TMP_Text components on playmenu are told apart only by these fields;
        // GetComponent<TMP_Text> would return the first one added.
        game.slideNumber = playmenu.AddComponent<TMP_Text>();
        game.slideText = playmenu.AddComponent<TMP_Text>();
        GameObject professor = Add("professor");
        game.hake = professor.AddComponent<Animator>();
        hakeSource = professor.AddComponent<AudioSource>();
        game.hake_audio = professor.AddComponent<AudioManager>();
        game.hake_audio.hake1 = new AudioClip { name = "hake1" };
        game.hake_audio.hake2 = new AudioClip { name = "hake2" };
        game.hake_audio.hake3 = new AudioClip { name = "hake3" };
        game.hake_audio.griddy = new AudioClip { name = "griddy" };
        game.babcock = Add("babcock").AddComponent<Animator>();
    }

    GameObject Add(string name)
    {
        GameObject gameObject = new GameObject(name);
        objects.Add(gameObject);
        return gameObject;
    }

    public string Step(string line)
    {
        if (line.StartsWith("text "))
        {
            database.inputBox.text = line.Substring(5);
            line = "updateSlideText";
        }
        // ToArray takes a snapshot, so a called method that adds components does not change the
        // list being walked; inactive objects are reached too.
        foreach (Component script in objects.SelectMany(o => o.components).ToArray())
        {
            // Only a public, parameterless method declared on the component's own class matches,
            // so inherited members cannot be called by name; components without it are skipped,
            // and an unknown line still returns a frame.
            script.GetType().GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)?.Invoke(script, null);
        }
        return Frame();
    }

    public string Frame()
    {
        foreach (GameObject gameObject in objects)
        {
            if (gameObject.activeSelf)
            {
                // An object is started the first time a Frame finds it active, and never again,
                // even if it is hidden and shown later.
                if (started.Add(gameObject))
                {
                    gameObject.SendMessage("Start");
                }
                gameObject.SendMessage("Update");
            }
        }
        // The edit menu is checked first, so it wins if both are active; a null texture prints as
        // an empty name.
        if (editmenu.activeSelf)
        {
            return $"{database.numberDisplay.text} | {database.inputBox.text} | {database.rawImage.texture?.name}";
        }
        if (playmenu.activeSelf)
        {
            return $"{game.slideNumber.text} | {game.slideText.text} | {game.board.GetComponent<Renderer>().material.mainTexture?.name} | professor: {game.hake.trigger} {hakeSource.clip?.name} | babcock: {game.babcock.trigger}";
        }
        return "main menu";
    }
}

/*
 * Switches between the main, edit and play screens by toggling their GameObjects. Starting play
 * also makes the presenter talk through the game_manager on playmenu.
 */
using UnityEngine;

public class menu_script : MonoBehaviour
{
    public GameObject mainmenu;
    public GameObject editmenu;
    public GameObject playmenu;
    public GameObject playstuff;

    public void startGame()
    {
        mainmenu.SetActive(false);
        playmenu.SetActive(true);
        playstuff.SetActive(true);
        // Requires a game_manager component on the playmenu GameObject.
        playmenu.GetComponent<game_manager>().hakeTalk();
    }
    public void backMenufromEdit()
    {
        editmenu.SetActive(false);
        mainmenu.SetActive(true);
    }
    public void backMenufromPlay()
    {
        playstuff.SetActive(false);
        playmenu.SetActive(false);
        mainmenu.SetActive(true);
        // Resets so the next play session opens on the first slide.
        playmenu.GetComponent<game_manager>().position = 0;
    }
    public void exitGame()
    {
        // Ignored when running inside the Unity editor.
        Application.Quit();
    }
    public void editGame()
    {
        editmenu.SetActive(true);
        mainmenu.SetActive(false);
    }
}

/*
 * Runs the presentation view. Each frame it shows the slide at position from the DATABASE's
 * slideList in the two text fields and as the main texture of the board's material. Moving forward
 * or back keeps position inside the list, and each move fires the "slideChange" trigger and a
 * random clip. The other methods fire further animator triggers. menu_script resets position when
 * leaving play.
 */
using UnityEngine;
using TMPro;
using AnotherFileBrowser;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.Windows;

public class game_manager : MonoBehaviour
{
    public int position;
    public DATABASE databaseSlides;
    public GameObject board;
    public TMP_Text slideNumber;
    public TMP_Text slideText;
    public Animator hake;
    public AudioManager hake_audio;
    public Animator babcock;
    // Start is called before the first frame update
    void Start()
    {
        // Presentation always starts at the first slide.
        position = 0;
        hake.SetTrigger("slideChange");
        hake_audio.playRandomCrapNoise();
    }

    // Update is called once per frame
    void Update()
    {
        slideText.text = databaseSlides.slideList[position].slideText;
        // Counter shows index over last index, so position 1 of three slides reads "1/2".
        slideNumber.text = position.ToString() + "/" + (databaseSlides.slideList.Count - 1).ToString();
        board.GetComponent<Renderer>().material.mainTexture = databaseSlides.slideList[position].slideImage;
    }
    public void nextslide()
    {
        hake.SetTrigger("slideChange");
        hake_audio.playRandomCrapNoise();
        // The animation and sound play even at the last slide, where position stays at Count - 1.
        if (position + 1 < databaseSlides.slideList.Count)
        {
            position += 1;
        }
    }
    public void backslide()
    {
        hake_audio.playRandomCrapNoise();
        hake.SetTrigger("slideChange");
        // Stops at 0, though sound and animation still play.
        if (position - 1 >= 0)
        {
            position -= 1;
        }
    }
    public void griddy()
    {
        hake.SetTrigger("griddy");
        hake_audio.playGriddy();
    }
    public void hakeTalk()
    {
        hake.SetTrigger("slideChange");
        hake_audio.playRandomCrapNoise();
    }
    public void babcockPlay()
    {
        babcock.SetTrigger("thornbury");
    }
}

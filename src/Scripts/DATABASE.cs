/*
 * Keeps the editable slide list as slide_object components added to this GameObject and seeds
 * three slides in Start. Every frame it copies the slide at slideNumber into the counter, the
 * input field and the RawImage. UI buttons call the public methods to step forward (adding a blank
 * slide at the end), step back, remove a slide or store edits. FileBrowserUpdate calls
 * updateSlideImage, and game_manager reads slideList directly. Because Update rewrites
 * inputBox.text each frame, typed text is kept only once updateSlideText copies it into the slide.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.Windows;
using TMPro;

public class DATABASE : MonoBehaviour
{
    public int slideNumber;
    public RawImage rawImage;
    public TMP_InputField inputBox;
    public List<slide_object> slideList;
    public slide_object default_slide;
    public TMP_Text numberDisplay;
    public Texture2D picture1;
    public Texture2D picture2;
    public Texture2D picture3;
    // Start is called before the first frame update
    void Start()
    {
        slide_object temp_slide = transform.gameObject.AddComponent<slide_object>();
        temp_slide.slideText = "Hi, I'm professor Marlow! I'll be walking you through this wonderful app!";
        temp_slide.slideImage = picture1;
        slideList.Add(temp_slide);
        // Fills the input field with the first slide before the first Update runs.
        inputBox.text = slideList[0].slideText;

        temp_slide = transform.gameObject.AddComponent<slide_object>();
        temp_slide.slideText = "Did you know that I love Tesla! I can't stop talking about it I love it so much!";
        temp_slide.slideImage = picture2;
        slideList.Add(temp_slide);

        temp_slide = transform.gameObject.AddComponent<slide_object>();
        temp_slide.slideText = "But seriously, where is the cybertruck!";
        temp_slide.slideImage = picture3;
        slideList.Add(temp_slide);

    }
    private void Update()
    {
        // Shows the index against the last index, so three slides viewed at index 0 read "0/2".
        numberDisplay.text = slideNumber.ToString() + "/" + (slideList.Count-1).ToString();
        inputBox.text = slideList[slideNumber].slideText;
        rawImage.texture = slideList[slideNumber].slideImage;
    }
    public void addSlideNumber()
    {
        // Saves the displayed texture to the current slide before moving; the as cast stores null
        // if the texture is not a Texture2D.
        slideList[slideNumber].slideImage = rawImage.texture as Texture2D;
        // True only on the last slide, e.g. Count 3 and slideNumber 2 gives 2 < 3, so a blank
        // slide is appended and index 3 exists before the increment.
        if (slideList.Count-1 < slideNumber + 1)
        {
            slide_object temp_slide = transform.gameObject.AddComponent<slide_object>();
            slideList.Add(temp_slide);
        }
        slideNumber += 1;
    }
    public void subtractSlideNumber()
    {
        // Stops at index 0.
        if (slideNumber > 0) { slideNumber -= 1; }
    }
    public void updateSlideText()
    {
        slideList[slideNumber].slideText = inputBox.text;
    }
    public void updateSlideImage(Texture2D tex)
    {
        slideList[slideNumber].slideImage = tex;
    }
    public void removeSlide()
    {
        slideList[slideNumber].slideImage = rawImage.texture as Texture2D;
        // The first slide is never removed from the list.
        if (slideNumber != 0)
        {
            slideList.RemoveAt(slideNumber);
            // Steps back so the index stays valid; removing index 2 of three slides leaves the
            // view on index 1.
            slideNumber -= 1;
        }
    }
}

/*
 * One slide's image and text, created and listed by DATABASE.
 */
using UnityEngine;

public class slide_object : MonoBehaviour
{
    public Texture2D slideImage;
    public string slideText;

    public void setVariables(string text)
    {
        slideText = text;
    }
}

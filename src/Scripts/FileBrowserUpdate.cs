/*
 * Opens a file dialog limited to image extensions and passes the chosen path to a coroutine. The
 * coroutine loads the file with UnityWebRequestTexture. On success it shows the texture in the
 * RawImage and stores it on the DATABASE's current slide. Failures are only logged.
 */
using AnotherFileBrowser.Windows;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class FileBrowserUpdate : MonoBehaviour
{
    public RawImage rawImage;
    public DATABASE database;

    public void OpenFileBrowser()
    {
        var bp = new BrowserProperties();
        bp.filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
        bp.filterIndex = 0;

        // The callback receives the selected path; loading runs as a coroutine because the request
        // completes asynchronously.
        new FileBrowser().OpenFileBrowser(bp, path => {
            StartCoroutine(LoadImage(path));
            });
    }
     IEnumerator LoadImage(string path)
    {
        using (UnityWebRequest uwr = UnityWebRequestTexture.GetTexture(path))
        {
            // Suspends until the request finishes.
            yield return uwr.SendWebRequest();

            if (uwr.isNetworkError || uwr.isHttpError)
            {
                Debug.Log(uwr.error);
            }
            else
            {
                Texture2D tex = DownloadHandlerTexture.GetContent(uwr);
                rawImage.texture = tex;
                // Stores the texture on whichever slide is current when the load finishes.
                database.updateSlideImage(tex);

            }
        }
    }
}

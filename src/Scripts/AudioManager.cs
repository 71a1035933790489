/*
 * Plays clips through the AudioSource on this GameObject, swapping in the chosen clip before each
 * Play call.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioClip hake1;
    public AudioClip hake2;
    public AudioClip hake3;
    public AudioClip griddy;

    public void playRandomCrapNoise()
    {
        // The int overload excludes the upper bound, so values run 0 to 3; 0 and 1 both pick
        // hake1, giving it half the chances and hake2 and hake3 a quarter each.
        int rand_hake_noise = Random.RandomRange(0, 4);
        Debug.Log(rand_hake_noise);
        if (rand_hake_noise == 1 || rand_hake_noise == 0)
        {
            transform.GetComponent<AudioSource>().clip = hake1;
            transform.GetComponent<AudioSource>().Play();
        } else if (rand_hake_noise == 2) 
        {
            transform.GetComponent<AudioSource>().clip = hake2;
            transform.GetComponent<AudioSource>().Play();
        } else {
            transform.GetComponent<AudioSource>().clip = hake3;
            transform.GetComponent<AudioSource>().Play();
        }
    }

    public void playGriddy()
    {
        transform.GetComponent<AudioSource>().clip = griddy;
        transform.GetComponent<AudioSource>().Play();
    }

}

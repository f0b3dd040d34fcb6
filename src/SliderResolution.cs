/*
 * Lets a slider pick among Screen.resolutions. The slider value is an index into that array, and
 * its label shows width, height and refresh rate. Each change applies the mode full screen and
 * saves the width and height to PlayerPrefs.
 */
using Rodaja;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SliderResolution : MonoBehaviour {

    private Slider slider;
    private Text text;
    


    void Start()
    {
        slider = GetComponent<Slider>();
        text = GetComponentInChildren <Text>();

        // A range of 0 to Length-1 matches the array indices; with 5 modes the slider runs from 0
        // to 4.
        slider.maxValue = Screen.resolutions.Length-1;
        slider.value = IndexOfCurrentResolution();
        text.text = Screen.resolutions[(int)slider.value].width + " x " + Screen.resolutions[(int)slider.value].height + ", " + Screen.resolutions[(int)slider.value].refreshRate + "hz";

    }

    /// <summary>
    /// Matches on width and height only and returns the first hit. Of 1920x1080 at 60 and 144 Hz,
    /// the earlier entry wins; it returns 0 when nothing matches.
    /// </summary>
    private int IndexOfCurrentResolution()
    {
        for (int i = 0; i < Screen.resolutions.Length; i++)
        {
            if (Screen.resolutions[i].width == Screen.width && Screen.resolutions[i].height == Screen.height)
            {
                return i;
            }
        }
        return 0;
    }


    public void ValueChanged()
    {
        // The cast truncates, so a non-whole slider value of 2.7 reads entry 2.
        text.text = Screen.resolutions[(int)slider.value].width + " x " + Screen.resolutions[(int)slider.value].height + ", " + Screen.resolutions[(int)slider.value].refreshRate + "hz";
       
        Screen.SetResolution(Screen.resolutions[(int)slider.value].width, Screen.resolutions[(int)slider.value].height, true);
        // Only width and height are stored; the refresh rate is not.
        PlayerPrefs.SetInt("ResolutionWidth",Screen.resolutions[(int)slider.value].width);
        PlayerPrefs.SetInt("ResolutionHeight", Screen.resolutions[(int)slider.value].height);
        
       
    }

}

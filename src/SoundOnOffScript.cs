/*
 * Applies the menu's sound setting and saves it in PlayerPrefs under "Muted", where 1 means sound
 * on and 0 means silent.
 */
using UnityEngine;

public class SoundOnOffScript : MonoBehaviour
{
    public GameObject VolumeOnBut;
    public GameObject VolumeOffBut;

   
    void Start()
    {
        // GetInt returns 0 for a key never saved, so a first run starts silent; any other stored
        // value leaves the volume unchanged.
        if(PlayerPrefs.GetInt("Muted") == 0)
        {
            AudioListener.volume = 0;
        }
        
        if(PlayerPrefs.GetInt("Muted") == 1)
        {
            AudioListener.volume = 1;
        }


       
        
    }


    void Update()
    {
        
    }


    public void VolumeOnButton()
    {
        AudioListener.volume = 1;
        VolumeOnBut.SetActive(false);
        VolumeOffBut.SetActive(true);

        // Saved at once so that the next Start restores this choice.
        PlayerPrefs.SetInt("Muted", 1);
        
    }

    public void VolumeOffButton()
    {
        AudioListener.volume = 0;
        VolumeOnBut.SetActive(true);
        VolumeOffBut.SetActive(false);

        PlayerPrefs.SetInt("Muted", 0);

        
    }
}

/*
 * Keeps the sound and music toggle buttons in step with SoundManager's static isAnimal and
 * isBackground flags; a true flag shows the Off button. Sound toggling goes through
 * SoundManager.MuteSoundAnimal. Music toggling flips isBackground here and mutes this object's
 * AudioSource when one is attached.
 */
using UnityEngine;

public class ControlSoundMusic : MonoBehaviour
{

    public GameObject btnSoundOn;
    public GameObject btnSoundOff;
    public GameObject btnMusicOn;
    public GameObject btnMusicOff;
    SoundManager soundManager;
    // Use this for initialization
    void Start()
    {
        soundManager = Singleton<SoundManager>.Instance;
        btnMusicOn.SetActive(!SoundManager.isBackground);
        btnMusicOff.SetActive(SoundManager.isBackground);
        btnSoundOn.SetActive(!SoundManager.isAnimal);
        btnSoundOff.SetActive(SoundManager.isAnimal);
    }
    public void ChangUISound()
    {
        // Fetches the instance here as well, in case this runs before Start has assigned it.
        if (soundManager == null)
        {
            soundManager = Singleton<SoundManager>.Instance;            
        }
        soundManager.MuteSoundAnimal();
        btnSoundOn.SetActive(!SoundManager.isAnimal);
        btnSoundOff.SetActive(SoundManager.isAnimal);
    }
    public void ChangUIMusic()
    {
        
        SoundManager.isBackground = !SoundManager.isBackground;
        btnMusicOn.SetActive(!SoundManager.isBackground);
        btnMusicOff.SetActive(SoundManager.isBackground);
        // Without an AudioSource, only the flag and the buttons change.
        if (transform.GetComponent<AudioSource>() == null)
        {
            return;
        }        
        transform.GetComponent<AudioSource>().mute = SoundManager.isBackground;
    }
}

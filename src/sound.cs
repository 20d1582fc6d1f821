/*
 * Mutes or unmutes all game audio by setting the global AudioListener volume to 0 or 1.
 */
using UnityEngine;

public class sound : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void soundon()
    {
        AudioListener.volume = 1;
    }

    public void soundoff()
    {
        AudioListener.volume = 0;
    }
}

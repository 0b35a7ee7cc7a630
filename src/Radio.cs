using UnityEngine;

public class Radio : MonoBehaviour
{
    AudioSource audioS;

    // Start is called before the first frame update
    void Start()
    {
        audioS = GetComponent<AudioSource>();
        audioS.Play();
    }

        /// <summary>
        /// AudioSource.Play restarts the clip from the beginning if it is already playing.
        /// </summary>
        public void Play() => audioS.Play();
}

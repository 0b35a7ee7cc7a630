/*
 * Plays one-shot clips from one AudioSource and moves its object onto the main camera every frame,
 * so other scripts can reach it through the static instance that Start sets.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    [SerializeField]
    public Transform mCamera;

    Transform attachTo;

    AudioSource audioS;

    public AudioClip[] deaths;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;

        mCamera = Camera.main.transform;
        AttachTo(mCamera);

        audioS = GetComponent<AudioSource>();
    }

    public void playDeathSound(int index){
        // h_Room.Die passes 0 to 3 here, so deaths needs at least four clips.
        audioS.PlayOneShot(deaths[index]);
    }

    public void AttachTo(Transform target){
        attachTo = target;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = attachTo.transform.position;
    }

    public void PlayAudio(AudioClip clip)
    {
        audioS.PlayOneShot(clip);
    }

}

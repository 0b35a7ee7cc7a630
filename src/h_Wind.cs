/*
 * Sets this AudioSource's volume from the distance to the nearest room, fading from minVol at
 * minVolDistance to maxVol at the distance measured in Start.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class h_Wind : MonoBehaviour
{
    public float minVolDistance = 100f;

    float maxVolDistance = 500f;

    public float maxVol = 1f;

    AudioSource audioSource;

    public float minVol = 0f;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        maxVolDistance = DistanceToClosestRoom();
    }

    // Update is called once per frame
    void Update()
    {
        float dist = DistanceToClosestRoom();
        // Lerp clamps its factor: with 100 and 500 as the bounds, a distance of 300 gives halfway
        // volume, and anything past 500 gives maxVol. With no rooms, both distances are 9999,
        // which gives maxVol.
        float vol = Mathf.Lerp(minVol, maxVol, (dist - minVolDistance) / (maxVolDistance - minVolDistance));
        audioSource.volume = vol;
    }

    float DistanceToClosestRoom() {
        float closestDist = 9999f;

        foreach(var r in h_Room.rooms) {
            var dist = (r.transform.position - transform.position).magnitude;

            if(dist < closestDist) {
                closestDist = dist;
            }
        }

        return closestDist;
    }
}

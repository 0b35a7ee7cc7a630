/*
 * Moves the main camera between its starting pose and a close-up at one of the targets: W and S
 * turn the close-up on and off, and A and D step the target index. Each frame the camera moves and
 * turns toward the chosen pose at fixed speeds instead of jumping.
 */
using UnityEngine;

public class h_LerpCamera : MonoBehaviour
{
    public float moveSpeed = 5f;
    public float rotSpeed = 45f;

    Vector3 startPos;
    Quaternion startRot;

    public Transform[] targets;

    Camera cam;

    int current = 0;

    bool closeUp = false;

    void Start() {
        cam = Camera.main;
        startPos = cam.transform.position;
        startRot = cam.transform.rotation;
    }

    void Update() {

        if(Input.GetKeyDown(KeyCode.W)){
            closeUp = true;
        } else if(Input.GetKeyDown(KeyCode.S)){
            closeUp = false;
        }

        if(Input.GetKeyDown(KeyCode.A)){
            // Clamping keeps current within 0 to targets.Length minus 1, so pressing A at 0 stays
            // at 0 and pressing D at the last target stays there.
            current = Mathf.RoundToInt(Mathf.Clamp(current-1,0,targets.Length-1));
        } else if(Input.GetKeyDown(KeyCode.D)){
            current = Mathf.RoundToInt(Mathf.Clamp(current+1,0,targets.Length-1));
        }

        Vector3 targetPos = startPos;
        Quaternion targetRot = startRot;

        if(closeUp){
            targetPos = targets[current].position;
            targetRot = targets[current].rotation;
        }

        cam.transform.position = Vector3.MoveTowards(cam.transform.position, targetPos, moveSpeed * Time.deltaTime);
        cam.transform.rotation = Quaternion.RotateTowards(cam.transform.rotation, targetRot, rotSpeed * Time.deltaTime);
    }
}

using UnityEngine;

public class PlayerController : MonoBehaviour
{

    public float speed = 10.0f;

    public float rotationSpeed = 100.0f;

    public float horizontalSpeed = 2.0f;

    // Update is called once per frame
    void Update()
    {
        float translation = Input.GetAxis("Vertical") * speed;
        float strafe = Input.GetAxis("Horizontal") * speed;
        // Make it move 10 meters per second instead of 10 meters per frame...
        float rotation = Input.GetAxis("Mouse X") * horizontalSpeed;
        // Scaled by deltaTime so speed means units per second, for example 10 at full forward
        // input.
        translation *= Time.deltaTime;
        strafe *= Time.deltaTime;

        rotation *= Time.deltaTime;
        // Move translation along the object's z-axis
        transform.Translate(strafe, 0, translation);
        // Yaw turns only while the right mouse button is held.
        if (Input.GetMouseButton(1))
        {

            transform.Rotate(0, rotation, 0);
        }

    }
}

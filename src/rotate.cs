/*
 * Holds this object at local z -22, facing target. While the right mouse button is held, vertical
 * mouse motion moves it within 0 to 23 units above the target. Outside that band it drifts back by
 * 0.01 units each frame.
 */
using UnityEngine;

public class rotate : MonoBehaviour
{
    public GameObject target;


    public float horizontalSpeed = 20.0f;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        float vertical = Input.GetAxis("Mouse Y") * horizontalSpeed;

        vertical *= Time.deltaTime;


        Vector3 targetPosition = target.transform.position;




        if (Input.GetMouseButton(1))
        {
            if (transform.position.y - target.transform.position.y >= 0)
            {
                if (transform.position.y - target.transform.position.y <= 23)
                {
                    // Moves along its own local y axis, opposite to the mouse direction.
                    transform.Translate(0, vertical * -1, 0);
                }
            }

        }

        if (transform.position.y - target.transform.position.y < 0)
        {
            transform.Translate(0, 0.01f, 0);
        }

        if (transform.position.y - target.transform.position.y > 23)
        {
            transform.Translate(0, -0.01f, 0);
        }







        // Reapplied every frame, so no movement above can change the local z distance.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -22f);

        transform.LookAt(targetPosition);

    }
}

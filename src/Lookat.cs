using UnityEngine;

public class Lookat : MonoBehaviour
{

    public GameObject target;


    // Start is called before the first frame update
    void Start()
    {

    }

        // Update is called once per frame
        void Update()
    {

        // Takes the target's height from this object's own, so it turns only about the vertical
        // axis.
        Vector3 corrected = new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z);

        transform.LookAt(corrected);
    }

}

/*
 * Holds seven Inspector-assigned GameObject references; its Start and Update are empty.
 */
using UnityEngine;

public class M_ObjectManager : MonoBehaviour
{

    public GameObject obj1,obj2,obj3,obj4,obj5,obj6,obj7;


    void Start()
    {
    }


    void Update()
    {
    }
}

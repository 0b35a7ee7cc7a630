/*
 * Each time it is enabled, it stacks thirteen objects on this spawner's position, hides them all
 * and shows one picked by rnd, recording it in valittu. lataa maps rnd to its object and clears
 * kerran, which the trigger callbacks toggle. varmista feeds lataa a run of distinct random
 * values, activating each in turn.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spawneri : MonoBehaviour
{
    public int rnd;
    public int rand;
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;
    public GameObject obj5;
    public GameObject obj6;
    public GameObject obj7;

    public GameObject obj8;
    public GameObject obj9;
    public GameObject obj10;

    public GameObject obj11;

    public GameObject obj12;
    public GameObject obj13;

    public GameObject valittu;

    /// <summary>
    /// Cleared by lataa and OnTriggerEnter, set by OnTriggerExit.
    /// </summary>
    private bool kerran = false;

    /// <summary>
    /// Bound used by varmista: Random.Range(1, Lenght) yields 1 to 12 because the upper bound is
    /// exclusive.
    /// </summary>
    private int Lenght = 13;

    List<int> list = new List<int>();

    private void OnEnable()
    {


        // Hiding all thirteen first leaves only the one that lataa activates visible after this
        // enable.
        obj1.SetActive(false);
        obj2.SetActive(false);
        obj3.SetActive(false);
        obj4.SetActive(false);
        obj5.SetActive(false);
        obj6.SetActive(false);
        obj7.SetActive(false);

        obj8.SetActive(false);
        obj9.SetActive(false);
        obj10.SetActive(false);
        obj11.SetActive(false);
        obj12.SetActive(false);
        obj13.SetActive(false);


        // Every object starts at the spawner's position, so whichever one is shown appears here.
        obj1.transform.position = transform.position;
        obj2.transform.position = transform.position;
        obj3.transform.position = transform.position;
        obj4.transform.position = transform.position;
        obj5.transform.position = transform.position;
        obj6.transform.position = transform.position;
        obj7.transform.position = transform.position;

        obj8.transform.position = transform.position;
        obj9.transform.position = transform.position;
        obj10.transform.position = transform.position;
        obj11.transform.position = transform.position;
        obj12.transform.position = transform.position;
        obj13.transform.position = transform.position;

        // The integer Random.Range excludes its upper bound, so rnd falls in 1 to 13, one value
        // per object.
        rnd = Random.Range(1, 14);
        lataa();
        
    }

    void lataa()
    {

        // Each branch matches one value; an rnd outside 1 to 13 activates nothing and leaves
        // valittu unchanged.
        if (rnd == 1)
        {
            obj1.SetActive(true);
            kerran = false;
            valittu = obj1;
        }
        if (rnd == 2)
        {
            obj2.SetActive(true);
            kerran = false;
            valittu = obj2;
        }
        if (rnd == 3)
        {
            obj3.SetActive(true);
            kerran = false;
            valittu = obj3;
        }
        if (rnd == 4)
        {
            obj4.SetActive(true);
            kerran = false;
            valittu = obj4;
        }
        if (rnd == 5)
        {
            obj5.SetActive(true);
            kerran = false;
            valittu = obj5;
        }
        if (rnd == 6)
        {

            obj6.SetActive(true);
            kerran = false;
            valittu = obj6;
        }
        if (rnd == 7)
        {
            obj7.SetActive(true);
            kerran = false;
            valittu = obj7;
        }

        if (rnd == 8)
        {
            obj8.SetActive(true);
            kerran = false;
            valittu = obj8;
        }

        if (rnd == 9)
        {
            obj9.SetActive(true);
            kerran = false;
            valittu = obj9;
        }
        if (rnd == 10)
        {
            obj10.SetActive(true);
            kerran = false;
            valittu = obj10;
        }
        if (rnd == 11)
        {
            obj11.SetActive(true);
            kerran = false;
            valittu = obj11;
        }

        if (rnd == 12)
        {
            obj12.SetActive(true);
            kerran = false;
            valittu = obj12;
        }

        if (rnd == 13)
        {
            obj13.SetActive(true);
            kerran = false;
            valittu = obj13;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        Debug.Log("Exit");
        if (kerran == false)
        {
            kerran = true;
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        kerran = false;
    }

    // Update is called once per frame
    void Update()
    {
    }


    void varmista()
    {
        // The list starts as thirteen zeros; rand is never 0, so index 0 keeps its zero and only
        // indices 1 to 12 get filled.
        list = new List<int>(new int[Lenght]);
        for (int i = 1; i < Lenght; i++)
        {
            rand = Random.Range(1, Lenght);
            // Redraws until rand is not yet in the list, so each pass gets a new value; the last
            // pass has one free value out of twelve, so it may take many draws.
            while (list.Contains(rand))
            {
                rand = Random.Range(1, Lenght);
            }
            rnd = rand;
            // Each pass activates another object without hiding the earlier ones, so all of obj1
            // to obj12 end up shown.
            lataa();
            list[i] = rand;
            print(list[i]);
        }
    }
}

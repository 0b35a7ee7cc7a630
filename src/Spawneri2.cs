/*
 * Keeps a list of targets hidden at this spawner's position and reveals them one at a time, in
 * random order without repeats, recording used indices in intti. Leaving the trigger schedules the
 * next reveal two seconds later, and entering or staying cancels that pending call. Once every
 * target is active, kerran stops further reveals.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spawneri2 : MonoBehaviour {
    public List <GameObject>targets;
    public List<int> intti;
    public GameObject selectedTarget;
    public bool kerran = false;
    public int rand = 100;
    int Lenght = 13;

    void OnEnable() {
        foreach (GameObject g in targets)
        {
            g.SetActive(false);
            g.transform.position = transform.position;
        }
        lataa();
    }

    // Use this for initialization
    void Start () {

    }
    void OnTriggerExit(Collider other) {
        Invoke("lataa", 2.0f);
    }

    void lataa() {

        if (!kerran && intti.Count < targets.Count)
        {
            // rand indexes targets from 0 to Count minus 1; the Count check above leaves at least
            // one unused index, so the recursive redraws on a repeat eventually end.
            rand = Random.Range(0, targets.Count);
            if (intti.Contains(rand))
            {
                lataa();
                return;
            }
            intti.Add(rand);
            selectedTarget = targets[rand];
            selectedTarget.SetActive(true);


            CancelInvoke("lataa");
        }
    }

    void OnTriggerEnter(Collider other) {

        CancelInvoke("lataa");
    }

    void OnTriggerStay(Collider other)
    {
        CancelInvoke("lataa");
    }

    // Update is called once per frame
    void Update () {
        // Re-shows the most recently picked target every frame.
        selectedTarget = targets[rand];
        selectedTarget.SetActive(true);
        Debug.Log(rand);

        bool allActive = true;

        foreach (GameObject el in targets) {
            if (!el.activeSelf) {
                allActive = false;
            }
        }

        if (allActive)
        {
            kerran = true;
        }

        Debug.Log(allActive);
    }
    void FixedUpdate(){ 
        
       
    }
        
}

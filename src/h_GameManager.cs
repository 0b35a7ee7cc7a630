/*
 * Exposes the items GameObject through a static instance set in Start.
 */
using UnityEngine;

public class h_GameManager : MonoBehaviour
{
    public static h_GameManager instance;

    public GameObject items;

    private void Start() {
        instance = this;
    }
}

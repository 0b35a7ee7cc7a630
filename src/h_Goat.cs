/*
 * When this goat's h_Item is in a Satanist room, Inside shows that room's sacrificedGoat and hides
 * the goat.
 */
using UnityEngine;

public class h_Goat : MonoBehaviour
{

    h_Item item;

    void Inside() {
        Debug.Log("inside");
        item = GetComponent<h_Item>();

        if(item != null && item.InRoom != null && item.InRoom.owner == h_Room.Owner.Satanist) {
            item.InRoom.sacrificedGoat.SetActive(true);

            gameObject.SetActive(false);
        }
    }
    
}

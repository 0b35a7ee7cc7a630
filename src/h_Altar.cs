/*
 * When enabled, it shows the altar that matches the owner of the room its h_Item sits in, and it
 * hides both on disable; Billy or Granny rooms show neither.
 */
using UnityEngine;

public class h_Altar : MonoBehaviour
{
    public GameObject monkAltar;

    public GameObject satanistAltar;

    void OnEnable() {
        var item = GetComponent<h_Item>();

        if(item != null && item.InRoom != null){
            switch(item.InRoom.owner) {
                case h_Room.Owner.Satanist:
                    satanistAltar.SetActive(true);
                break;

                case h_Room.Owner.Monk:
                    monkAltar.SetActive(true);
                break;
            }
        }
    }


    void OnDisable() {
        monkAltar.SetActive(false);
        satanistAltar.SetActive(false);
    }
    
}

using UnityEngine;

/// <summary>
/// Something the player drags into a room. Its happiness is set per owner, in the order of
/// h_Room.Owner.
/// </summary>
public class h_Item : MonoBehaviour
{
    public float[] happiness = new float[4];

    public h_Room inRoom;
    public h_Room InRoom {
        get {
            return inRoom;
        } set {
            inRoom = value;
            if(value != null){
                SendMessage("Inside", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public float GetHappiness(h_Room.Owner owner) {
        return happiness[(int)owner];
    }
}

/*
 * Picks up objects tagged Prop with the left mouse button, carries them along the camera's mouse
 * ray and drops them into a room. A pick-up makes the Rigidbody kinematic and subtracts the item's
 * happiness from its old room. A valid drop restores physics, assigns the room whose mesh bounds
 * contain the item and adds its happiness scaled by happinessMultiplier. It must sit on a Camera.
 */
using UnityEngine;

public class h_DragControl : MonoBehaviour{
    public static h_DragControl instance;

    Camera cam;
    Collider dragged;

    /// <summary>
    /// Only its length is used: the carried object stays this far along the current mouse ray.
    /// </summary>
    Vector3 dragOffset = Vector3.zero;

    public float happinessMultiplier = 1f;

    void Start(){
        instance = this;
        cam = GetComponent<Camera>();
    }

    void Update(){
        Ray ray = cam.ScreenPointToRay(Input.mousePosition);

        Debug.DrawRay(ray.origin, ray.direction * 100f);
        RaycastHit hit = new RaycastHit();

        if(dragged != null){
            // we are currently dragging an obj

            if(Input.GetMouseButtonDown(0)){
                // drop

                // check which room contains the dragged object
                var success = false;
                // Fallback only, because success stays false unless some room's bounds contain the
                // object; with overlapping rooms the last match in the list wins.
                var rm = h_Room.rooms[0];

                foreach(var room in h_Room.rooms) {
                    var bounds = room.meshCollider.bounds;
                    if(bounds.Contains(dragged.transform.position)){
                        rm = room;
                        success = true;
                    }
                }

                // Dropping outside all rooms skips everything below and keeps the object held.
                if(success){
                    // The object is inside a room

                    // check if there's any collision around objected till it settles
                    var hitScaleProps = false;
                    // Any collider inside the object's bounds that is neither a Prop nor on layer
                    // 8 blocks the drop, so dragged stays set and the player must click again
                    // elsewhere.
                    var cols = Physics.OverlapBox(dragged.bounds.center, dragged.bounds.extents);
                    foreach(var col in cols) {
                        if(col.tag != "Prop" && col.gameObject.layer != 8){
                            hitScaleProps = true;
                        }
                    }

                    if(!hitScaleProps){
                        var rb = dragged.GetComponent<Rigidbody>();
                        if(rb != null){
                            rb.isKinematic = false;
                        }

                        // Set ownership
                        var item = dragged.GetComponent<h_Item>();
                        if(item != null){
                            item.InRoom = rm;

                            rm.Happiness += item.GetHappiness(rm.owner) * happinessMultiplier;
                        }

                        dragged = null;
                    }
                }

            } else {

                var grid = Physics.RaycastAll(ray);

                // Keeps the object at its pick-up distance along the ray, unless a surface hit
                // below overrides it.
                dragged.transform.position = ray.origin + ray.direction * dragOffset.magnitude;

                foreach(var ray_hit in grid) {
                    // Lifts the object so its lowest point sits 0.2 above the hit. For example, a
                    // pivot at y 1 with bounds min y 0.5 gives add 0.7. With several such hits,
                    // the last one in the array decides.
                    if(ray_hit.collider.tag != "Prop" && ray_hit.collider.gameObject.layer != 8){
                        var add = dragged.transform.position.y - dragged.bounds.min.y + 0.2f;
                        dragged.transform.position = ray_hit.point + Vector3.up * add;
                    }
                }

            }

        } else {

            var hits = Physics.RaycastAll(ray);

            // RaycastAll results are not sorted by distance, so this keeps whichever Prop hit
            // comes last in the array.
            foreach(var hi in hits) {
                // Set default hit
                if(hi.collider.tag == "Prop"){
                    hit = hi;
                }
            }

            if(hit.collider != null && hit.collider.tag == "Prop"){
                Debug.DrawRay(hit.point, Vector3.up * 10f, Color.red);

                if(Input.GetMouseButtonDown(0)){
                    dragged = hit.collider;

                    // offset is the delta between the original hit position and the origin of the ray
                    dragOffset = hit.transform.position - ray.origin;

                    var rb = dragged.GetComponent<Rigidbody>();
                    if(rb != null){
                        rb.isKinematic = true;
                    }

                    // Set ownership
                    var item = dragged.GetComponent<h_Item>();
                    if(item != null && item.InRoom != null){
                        // Mirrors the addition made on drop, using the same owner and multiplier.
                        item.InRoom.Happiness -= item.GetHappiness(item.InRoom.owner) * happinessMultiplier;
                        item.InRoom = null;
                    }

                }
            }
        }

    }
}

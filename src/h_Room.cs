/*
 * Tracks one owner's room and its happiness, which drives a slider, a face and a silhouette. Each
 * room adds itself to the static rooms list, which the drag and wind scripts search. At zero
 * happiness the room dies: listed objects hide, later changes are ignored, and the owner's death
 * sound plays.
 */
using UnityEngine;
using System.Collections.Generic;

public class h_Room : MonoBehaviour
{
    public static List<h_Room> rooms = new List<h_Room>();

    public enum Owner {
        Billy,
            Satanist,
            Monk,
            Granny
    }

    public GameObject[] itemsInside;

    public GameObject[] correctItems;

    [SerializeField]
    public UIFace face;

    public GameObject[] disableOnDeath;

    public float happiness = 50f;
    public float Happiness {
        get {
            return happiness;
        } set {
            if(alive){
                var delt = value - happiness;
                Debug.Log(owner.ToString() + " happiness " + happiness + " + " + delt + " = " + (happiness+delt));
                happiness = value;
                // The bar and face use a value clamped to 0 to 100 and scaled to 0 to 1, while the
                // stored happiness stays unclamped.
                happinesBar.value = Mathf.Clamp(value, 0f, 100f) / 100f;
                // With five faces, a bar of 0.5 gives floor(0.5 × 4) = 2, and only a full bar
                // reaches the last face; the same index picks the silhouette sprite.
                var face_i = Mathf.FloorToInt(happinesBar.value * (face.faces.Length - 1));
                face.ChangeFace(face_i);

                siluette.sprite = siluetteSprites[face_i];

                if(happiness <= 0f){
                    Die();
                }
            }
        }
    }

    bool alive = true;

    public SpriteRenderer siluette;
        public Sprite[] siluetteSprites;

    public GameObject sacrificedGoat;

    public MeshCollider meshCollider;

    public UnityEngine.UI.Slider happinesBar;

    public Owner owner;

    void Awake() {
        meshCollider = GetComponent<MeshCollider>();
        rooms.Add(this);
    }

    private void Start() {
        // Assigning the value to itself runs the setter once, so the bar and sprites match the
        // starting happiness.
        Happiness = Happiness;
    }

    void Die() {
        Debug.Log(owner.ToString() + " ded");

        foreach(var go in disableOnDeath) {
            go.SetActive(false);
        }

        alive = false;

            int d = 0;
            // Picks the AudioManager.deaths index for each owner.
            switch(owner) {
                case Owner.Billy:
                    d = 0;
                    break;
            case Owner.Satanist:
                d = 2;
                break;
            case Owner.Monk:
                d = 1;
                break;
            case Owner.Granny:
                d = 3;
                break;
            }
            AudioManager.instance.playDeathSound(d);
    }

    void CheckHappiness() {
        int r = 0;

        foreach(var obj in itemsInside) {
            var has_good = false;

            foreach(var correct in correctItems) {
                if(obj == correct) {
                    has_good = true;
                }
            }

            if(has_good){
                r += 1;
            } else {
                r -= 1;
            }
        }

        // Writes the field directly, skipping the setter's display update and death check; with
        // four correct items and three matches plus one miss inside, the result is (2 + 2) / 4 =
        // 1.
        happiness = (correctItems.Length / 2f + r) / correctItems.Length;
    }

}

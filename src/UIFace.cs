using UnityEngine;
using UnityEngine.UI;

public class UIFace : MonoBehaviour{

    public Sprite[] faces;

        Image image;

    // Start is called before the first frame update
    void Awake() {
        // Cached in Awake, so ChangeFace already works when a room's Start calls it.
        image = GetComponent<Image>();
    }

    public void ChangeFace(int i) {
        image.sprite = faces[i];
    }

}

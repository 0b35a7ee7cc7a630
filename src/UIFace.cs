using UnityEngine;
using UnityEngine.UI;

public class UIFace : MonoBehaviour{

    public Sprite[] faces;

        Image sr;

    // Start is called before the first frame update
    void Awake() {
        // Cached in Awake, so ChangeFace already works when a room's Start calls it.
        sr = GetComponent<Image>();
    }

    public void ChangeFace(int i) {
        sr.sprite = faces[i];
    }

}

using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class AutoStretchSprite : MonoBehaviour {
    public bool KeepAspectRatio = true;
    public bool ExecuteOnUpdate = true;

    // Use this for initialization
    void Start() {
        Resize(KeepAspectRatio);
    }
    void FixedUpdate() {
        if (ExecuteOnUpdate) Resize(KeepAspectRatio);
    }

    void Resize(bool keepAspect = false) {
        SpriteRenderer SR = GetComponent<SpriteRenderer>();
        // Reset before measuring so any earlier stretch is dropped and the next scale isn't
        // compounded.
        transform.localScale = new Vector3(1f, 1f, 1f);
        float xx = SR.sprite.bounds.size.x;
        float yy = SR.sprite.bounds.size.y;
        float screenOrthori = Camera.main.orthographicSize * 2f;
        // View width in world units; orthographicSize is half the view height.
        float screenOriznt = screenOrthori / Screen.height * Screen.width;
        Vector3 rescale = new Vector3(1f, 1f, 1f);


        if (keepAspect) {
            // Fill mode: scale by the larger ratio so the sprite covers the whole view and
            // overflows one axis. E.g. view 20x10 units, sprite 4x4: 5 > 2.5, so both axes scale
            // 5.
            if ((screenOriznt / xx) > (screenOrthori / yy)) {
                rescale.x = (screenOriznt / xx);
                rescale.y = rescale.x;
            }
            else {
                rescale.y = (screenOrthori / yy);
                rescale.x = rescale.y;
            }


        } else {
            rescale.x = screenOriznt / xx;
            rescale.y = screenOrthori / yy;
        }

        transform.localScale = rescale;
    }


}

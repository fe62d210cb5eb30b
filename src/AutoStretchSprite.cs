/*
 * Scales the sprite so it covers the main orthographic camera's view, once at start and on every
 * physics step while ExecuteOnUpdate is set. With aspect kept, both axes get the larger of the two
 * fit factors, so the view stays covered and one axis may spill past it.
 */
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
        SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
        transform.localScale = new Vector3(1f, 1f, 1f);
        float spriteWidth = spriteRenderer.sprite.bounds.size.x;
        float spriteHeight = spriteRenderer.sprite.bounds.size.y;
        float viewHeight = Camera.main.orthographicSize * 2f;
        // Width follows screen aspect: a 10-unit-high view on 1920x1080 is 10/1080*1920 ≈ 17.78.
        float viewWidth = viewHeight / Screen.height * Screen.width;
        Vector3 rescale = new Vector3(1f, 1f, 1f);


        if (keepAspect) {
            // Example: a 4x4 sprite gives 17.78/4 ≈ 4.44 versus 10/4 = 2.5, so it is scaled 4.44
            // both ways.
            if ((viewWidth / spriteWidth) > (viewHeight / spriteHeight)) {
                rescale.x = (viewWidth / spriteWidth);
                rescale.y = rescale.x;
            }
            else {
                rescale.y = (viewHeight / spriteHeight);
                rescale.x = rescale.y;
            }


        } else {
            // Each axis is scaled on its own, so the sprite is stretched to fit the view exactly.
            rescale.x = viewWidth / spriteWidth;
            rescale.y = viewHeight / spriteHeight;
        }

        transform.localScale = rescale;
    }


}

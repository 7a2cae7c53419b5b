/*
 * Shows and hides main_obj, either at once or with a slide animation, and keeps is_active in step.
 * An animated hide deactivates the object only after the slide-out finishes, through a coroutine
 * that Show cancels.
 */
using System.Collections;
using UnityEngine;

public class CustomPanel : MonoBehaviour {
    [HideInInspector]
    public bool is_active;

    public bool start_active;
    public Animation anim;
    public GameObject main_obj;

    // Use this for initialization
    void Start() {
        // Replaces any Animation set in the Inspector with the one on main_obj.
        anim = main_obj.GetComponent<Animation>();
    }

    public void Show(bool animated) {
        // Cancels a pending slide-out so it cannot deactivate the panel after it has been shown
        // again.
        StopAllCoroutines();
        if (animated) {
            main_obj.SetActive(true);
            anim.Play("panel_slide_from_right");
            is_active = true;
        }
        else {
            main_obj.SetActive(true);
            is_active = true;
        }
    }

    public void Hide(bool animated) {
        if (animated) {
            anim.Play("panel_slide_to_left");
            // is_active stays true until the coroutine sees the animation end.
            StartCoroutine(SlideOutAnimation());
        }
        else {
            main_obj.SetActive(false);
            is_active = false;
        }
    }

    IEnumerator SlideOutAnimation() {
        // The loop waits at least one frame before it checks isPlaying.
        do {
            yield return null;
        } while (anim.isPlaying);

        main_obj.SetActive(false);
        is_active = false;
    }
}

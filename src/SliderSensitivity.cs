/*
 * Pushes the slider value plus 0.5 into Level's sensitivity whenever a press or drag handler
 * fires, or when a press is released.
 */
using UnityEngine;

public class SliderSensitivity : MonoBehaviour {

    public UISlider slider;

    void OnPressBackground(bool isDown)
    { ChangeSlider(); }

    void OnDragBackground()
    { ChangeSlider(); }

    void OnPressForeground(bool isDown)
    { ChangeSlider(); }

    void OnDragForeground()
    { ChangeSlider(); }

    void OnPress(bool down)
    { if (!down) ChangeSlider(); }

    void ChangeSlider()
    {
        Debug.Log(slider.value + 0.5f);
        // A slider value of 0.25 sets sensitivity 0.75.
        Level.SetSensitivity(slider.value + 0.5f);
    }

}

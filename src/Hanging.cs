/*
 * Swings the object about its z axis with a swing that shrinks slowly while hang is true.
 */
using UnityEngine;

public class Hanging : MonoBehaviour
{
    public bool hang;
    private float hang_angle = 50f;

    // Update is called once per frame
    void Update()
    {
        if (hang && hang_angle != 0)
        {
            // At 60 fps t is about 0.0008, so the angle shrinks by roughly 5% per second.
            hang_angle = Mathf.Lerp(hang_angle, 0, Time.deltaTime * 0.05f);
            // With hang_angle 50 the z angle sweeps from -25 to +25. Because the speed scales with
            // the range, each swing lasts about 2 × 50 / 75 ≈ 1.33 s whatever the angle.
            transform.localEulerAngles = new Vector3(0, 0, Mathf.PingPong(Time.time * (hang_angle * 1.5f), hang_angle) - hang_angle / 2);
        }
    }
}

/*
 * Unity component whose Start and Update are empty, so it does nothing each frame.
 */
using UnityEngine;


public class CloudSave : MonoBehaviour {
    void Start() {
    }

    void Update() {
    }
}

using UnityEngine;

public class MainGameplay : MonoBehaviour {

	public static bool controller_connected;

	void Update () {
		controller_connected = Input.GetJoystickNames().Length > 0;
	}
}

using UnityEngine;

public class MainMenu : MonoBehaviour {

	public static bool controller_connected;
	public UILabel mCarplate_label;
	public VehicleChooser vehChooser;

	void Update () {
		controller_connected = Input.GetJoystickNames().Length > 0;
	}
}

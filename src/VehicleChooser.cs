using UnityEngine;

public class VehicleChooser : MonoBehaviour {

	public UILabel license_plate;

	public void UpdateLicensePlate () {
		license_plate.text = Level.GetLicensePlateText();
	}
}

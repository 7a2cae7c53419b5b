using UnityEngine;
using GooglePlayGames;

public class MainMenu_GPGS : MonoBehaviour {

	public void ConnectRoom (string room_name) {
		RealTime.JoinRoom(room_name);
	}
}

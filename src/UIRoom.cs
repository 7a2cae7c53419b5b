/*
 * Shows one room's name and player counts, filled in by Setup, and on click asks mp_script to
 * connect to that room by name.
 */
using UnityEngine;

public class UIRoom : MonoBehaviour
{

    [HideInInspector]
    public MainMenu_GPGS mp_script = null;
    [HideInInspector]
    public string room_name = string.Empty;
    [HideInInspector]
    public int room_players = 0;
    [HideInInspector]
    public int room_maxplayers = 0;

    public UILabel val_room_name;
    public UILabel val_room_players;
    public UILabel val_room_maxplayers;

    public void Setup(string rn, int rp, int rpmax)
    {
        room_name = rn;
        room_players = rp;
        room_maxplayers = rpmax;

        val_room_name.text = rn;
        val_room_players.text = rp.ToString();
        val_room_maxplayers.text = rpmax.ToString();
    }

    void OnClick()
    {
        // Full rooms ignore clicks: 4 of 4 players fails this check, while 3 of 4 passes.
        if (room_players < room_maxplayers)
            mp_script.ConnectRoom(room_name);
    }

}

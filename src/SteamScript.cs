/*
 * Logs the local Steam user's persona name and nickname once at start, only when SteamManager
 * reports Steam as initialized.
 */
using UnityEngine;
using Steamworks;

public class SteamScript : MonoBehaviour {

	void Start()
	{
		if( SteamManager.Initialized )
		{
			string name = SteamFriends.GetPersonaName();
			string nickname = SteamFriends.GetPlayerNickname( SteamUser.GetSteamID() );

			Debug.Log( "Persona:" + name + " Nickname:" + nickname );
		}
	}
}

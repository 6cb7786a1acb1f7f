using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSGame
{
	/// <summary>
	/// unittag_name of the ship being flown, and the control mode: "fighter" or "commander".
	/// </summary>
	static public string currentship;
	static public string controltype;
}

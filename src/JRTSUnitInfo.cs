/*
 * Holds a unit's identity, team, health, armor, shield and selection flags, which the HUD scripts
 * read and display.
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSUnitInfo : MonoBehaviour
{
	public int teamid;	
	public string teamtag = "None"; //blue, red	
	
	public string unitname = "None";	
	public string unittag_name = string.Empty;
	
	/// <summary>
	/// Shared by all instances. Each Awake increments it, so the third unit to wake gets "None_3"
	/// with the default name. _id is static too, so after Awake it holds only the latest unit's
	/// number.
	/// </summary>
	static public int id;
	static public int _id;	

	public string ownername = "None";
	public string playername = "Guest";
	public string unitid = "0000_0";
	public string unittype = "None";

	public float healthpoint=100;
	public float healthpointcap=100;

	public float armorpoint=100;
	public float armorpointcap=100;	

	public float shieldpoint=100;
	public float shieldpointcap=100;
	
	public bool bselectgroup;
	public bool bselected;
	
	
	
	
	///////////////////////

	static JRTSUnitInfo()
	{
	}	
	
	public virtual void Awake()
	{
		id = id+1;
		_id = id;
		unittag_name = unitname+"_"+_id;
		
		
	}	
	
	public virtual void Update()
	{
	}
	
	public virtual void Main () {
		
	}
}

/*
 * Describes a mounted weapon and carries the fire request flag from the firing controls to the
 * weapon's fire script.
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSUnitWeaponInfo : MonoBehaviour
{
	
	
	public string weaponname = "Weapon None";
	public string weaponshortname = "Weapon None";
	public string weaptype = "projectile";//missle
	public string mounttype = "mount";

	public bool bfire=false;//auto fire setting

	public bool breadyfire;
	
	
	
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	}
	
	
	
	/// <summary>
	/// Only raises bfire. JRTSWeaponFireProjectile clears it once it actually spawns a shot.
	/// </summary>
	public virtual void ExeFire()
	{
		bfire=true;
	}
	
	
	
	public virtual void Main () {
		
	}
}

/*
 * Plain serializable slot data edited in the Inspector. weapmount is the prefab, and
 * holderweapmount is the instance JRTSUnitWeaponControl.Start creates under socket.
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSUnitWeaponSlot {
	
	public int assignslot;
	public Transform weapmount;
	public Transform holderweapmount;
	public bool bbot = false;
	public bool bplayercontrol = false;

	public Transform socket=null;
	public Vector3 offset = new Vector3(0, 0, 0);
	
	public virtual void Main () {
		
	}
}

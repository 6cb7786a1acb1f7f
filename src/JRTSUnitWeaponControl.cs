/*
 * In Start, places each slot's weapon prefab at that slot's socket. Weapons then fire by group:
 * FighterFireControl sends a left-mouse press to group 0, and FireAssign flags each matching
 * slot's weapon through JRTSUnitWeaponInfo.ExeFire.
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSUnitWeaponControl : MonoBehaviour
{

	public JRTSUnitWeaponSlot[] slots;
	
	
	public virtual void Start () {
		
		
		for(int i=0;i<slots.Length;i++)
		{			
			if(slots[i]!=null)
			{				
				JRTSUnitWeaponSlot slotdata = slots[i];
				
				//create weapon on socket
				if(slotdata.weapmount!=null)
				{					
					// Parenting the instance to the socket makes the weapon follow the ship.
					// socket must be set wherever weapmount is, or reading its transform throws.
					slotdata.holderweapmount =  (Transform)Instantiate(slotdata.weapmount, slotdata.socket.transform.position, slotdata.socket.transform.rotation);	
					if(slotdata.holderweapmount!=null)
					slotdata.holderweapmount.parent= slotdata.socket;										
				}
				
			}				
		}
		
	}
	

	
	
	
	
	public virtual void FighterFireControl()
	{
		if (Input.GetMouseButtonDown(0))  	
		{					
			FireAssign(0);
		}
	}
	
	//by index
	public virtual void FireAssign(float idx)
	{
		for(int i=0;i<slots.Length;i++)
		{			
			if(slots[i]!=null)
			{				
				JRTSUnitWeaponSlot slotdata = slots[i];
				 
				// Several slots may share one assignslot value, and all of them fire together.
				if(slotdata.assignslot==idx && slotdata.holderweapmount!=null)
				{
					
					JRTSUnitWeaponInfo weapon = (JRTSUnitWeaponInfo)slotdata.holderweapmount.transform.GetComponent(typeof(JRTSUnitWeaponInfo));
					if(weapon!=null) weapon.ExeFire();
					
				}		
			}				
		}
	}

	
	
	public virtual void Main () {
		
	}
}

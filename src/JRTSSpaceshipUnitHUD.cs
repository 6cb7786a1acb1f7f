/*
 * Draws a text panel for the ship the player is flying: its name, team, health and shield at the
 * top left, then one line per mounted weapon. Start fetches the info, weapon and ship components
 * from the same GameObject. OnGUI draws only when JRTSGame.currentship equals this unit's
 * unittag_name and the control type is "fighter".
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSSpaceshipUnitHUD : MonoBehaviour
{
	
	public JRTSUnitInfo unitinfo=null;
	public JRTSUnitWeaponControl weaponcontrol;
	public JRTSSpaceshipUnitControl shipcontrol;
	
	//do not use x,y
	public Vector2 weappos;
	
	
	public virtual void Start()
	{
		unitinfo = (JRTSUnitInfo)transform.GetComponent(typeof(JRTSUnitInfo));
		
		weaponcontrol = (JRTSUnitWeaponControl)transform.GetComponent(typeof(JRTSUnitWeaponControl));
		shipcontrol = (JRTSSpaceshipUnitControl)transform.GetComponent(typeof(JRTSSpaceshipUnitControl));	
	}
	
	
	public virtual void OnGUI()
	{
		int idx=0;
		// unittag_name is the per-instance name built in JRTSUnitInfo.Awake, so only the
		// controlled ship's HUD passes this test.
		if(JRTSGame.currentship ==unitinfo.unittag_name && JRTSGame.controltype =="fighter")
		{
		if(unitinfo!=null)
		{			
			GUI.Label(new Rect(0,60,100,20), "Ship:"+unitinfo.unitname);
			GUI.Label(new Rect(0,80,100,20), "Team:"+unitinfo.teamid);
			GUI.Label(new Rect(0,100,100,20), "Health:"+unitinfo.healthpoint+"/"+unitinfo.healthpointcap);
			GUI.Label(new Rect(0,120,100,20), "Shield:"+unitinfo.shieldpoint+"/"+unitinfo.shieldpointcap);
		}		
		if(weaponcontrol!=null)
		{
			idx=0;

			JRTSUnitWeaponInfo weapinfo;
			// Slots with no instantiated weapon are skipped without advancing idx, so the listed
			// weapons stay packed 20 pixels apart from weappos.
			foreach(JRTSUnitWeaponSlot slotdata in weaponcontrol.slots)
			{
				if(slotdata.holderweapmount!=null)
				{
				weapinfo = (JRTSUnitWeaponInfo)slotdata.holderweapmount.transform.GetComponent(typeof(JRTSUnitWeaponInfo));
				
				GUI.Label(new Rect(0+weappos.x,20*idx+weappos.y,100,20), "Weap:"+weapinfo.weaponname);
				idx++;
				}
			}
		}
		}
	}
	
	
	
	public virtual void Main () {
		
	}
}

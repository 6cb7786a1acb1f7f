/*
 * Draws a floating name label and health bar over each unit except the one being flown in fighter
 * mode, and over every unit in commander mode. Each OnGUI call projects the unit's position plus
 * hudoffset to the screen and flips y, because GUI coordinates start at the top.
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSSpaceshipUnitHUDIcon : MonoBehaviour
{
	public int textwidth = 200;
	public int textheight = 20;
	public int healthBarWidth = 16;
	public int healthBarHeight = 16;	
	public Vector3 screenPosition;
	public Vector3 hudoffset=new Vector3(0,0,0);
	public int scale = 1;
	public JRTSManager_Image imagemanagement;
	public JRTSUnitInfo unitinfo;
	
	public virtual void Start()
	{
		imagemanagement = (JRTSManager_Image)FindObjectOfType(typeof(JRTSManager_Image));
		unitinfo = (JRTSUnitInfo)transform.GetComponent(typeof(JRTSUnitInfo));		
	}
	
	public virtual void Update()
	{
		
	}
	
	
	public virtual void OnGUI()
	{

		// && binds tighter than ||, so in commander mode the icon shows whichever ship is current.
		if(JRTSGame.currentship !=unitinfo.unittag_name && JRTSGame.controltype =="fighter" || JRTSGame.controltype == "commander")
		{
		if(Camera.main!=null && imagemanagement!=null)
		{
		
		screenPosition = Camera.main.WorldToScreenPoint(transform.position+hudoffset);
		screenPosition.y = Screen.height - screenPosition.y;

		// A negative z means the point is behind the camera, where the projection would be
		// mirrored, so nothing is drawn.
		if(screenPosition.z > 0)
		{
			if(unitinfo!=null) GUI.Label(new Rect(screenPosition.x - textwidth/2/scale, screenPosition.y - textheight/2/scale, textwidth/scale, textheight/scale), unitinfo.unitname);
			// The bar shrinks with health: width 16, scale 1, health 50 of 100 gives 16 * 50 / 100
			// = 8 pixels. The centering offsets use integer division.
			if( imagemanagement.progressBarFull!=null) 
			GUI.DrawTexture(new Rect(screenPosition.x - healthBarWidth/2/scale, screenPosition.y - healthBarHeight/2/scale, healthBarWidth/scale*unitinfo.healthpoint/unitinfo.healthpointcap, healthBarHeight/scale)
				,imagemanagement.progressBarFull);
		}	
		}
		}
		
	}
	
	
	
	public virtual void Main () {
		
	}
}

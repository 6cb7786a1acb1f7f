/*
 * Turns a raised bfire flag on the weapon's JRTSUnitWeaponInfo into a launched projectile, at most
 * once per firerate seconds. Start builds an inactive projectile copy kept under the weapon. Each
 * shot clones that copy, activates the clone and pushes it forward with a force.
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSWeaponFireProjectile : MonoBehaviour
{
	
	public float firetime;
	public float firerate = 3;
	public int projectilespeed = 200;
	public Transform prefabprojectile;
	public Transform holdprojectile;//internal - for reuse
	public JRTSUnitWeaponInfo weaponinfo;
	
	
	static public int id;
	static public int _id;	
		
	static JRTSWeaponFireProjectile()
	{
	}
	

		
	
	public virtual void Start () {
		
		id = id+1;
		_id = id;
		
		
		weaponinfo = (JRTSUnitWeaponInfo)transform.GetComponent(typeof(JRTSUnitWeaponInfo));		
		RespawnProjectile();
	}
	
	public virtual void FixedUpdate () {
		
		if( weaponinfo!=null && weaponinfo.bfire)
		{
			
		// A request made during the cooldown is not dropped: bfire stays set and fires once
		// Time.time passes firetime. With firerate 3, a shot at 10 s allows the next one after 13
		// s.
		if( Time.time > firetime  )
		{			
			weaponinfo.bfire=false;
			firetime = Time.time + firerate;
			
			spawnprojectile();
		}
		}
	}

 
 
	public virtual void RespawnProjectile()
	{
		// The held copy serves as a template, kept inactive so it neither moves nor collides. It
		// is built once and rebuilt only after it has been destroyed.
		if(holdprojectile ==null && prefabprojectile!=null)
		{
			holdprojectile =  (Transform)Instantiate(prefabprojectile, transform.position, Quaternion.identity);	
			if(holdprojectile!=null)
			{
				holdprojectile.transform.gameObject.SetActiveRecursively(false);
				holdprojectile.parent = transform;
			}
		}		
	}	
 
 
 
 
	public virtual void spawnprojectile()
	{
		//check null 
		RespawnProjectile();

		

		if(holdprojectile!=null)
		{			
			// Cloning the inactive template gives an inactive object, hence the explicit
			// activation. The template needs a Rigidbody or the following lines throw.
			Transform projectile =  (Transform)Instantiate(holdprojectile, transform.position, transform.rotation);	
			projectile.gameObject.SetActiveRecursively(true);
			projectile.rigidbody.useGravity=false;			
			
			//apply forward movement
			projectile.rigidbody.AddForce(transform.forward *projectilespeed);
		}
	}
	
	
	
	public virtual void Main () {
		
	}
}

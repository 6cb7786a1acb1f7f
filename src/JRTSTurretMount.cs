/*
 * A component whose Start, Update and Main are empty, so attaching it adds no behavior.
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSTurretMount : MonoBehaviour
{

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}
	
	public virtual void Main () {
		
	}
}

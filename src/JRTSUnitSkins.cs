/*
 * Holds selection, highlight and stealth flags plus an array of JRTSObjectMats, while its Start,
 * Update and Main do nothing with them.
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSUnitSkins : MonoBehaviour 
{
	public bool bselected;
	public bool bhighlighted;
	public bool bstealthmats;
	
	public JRTSObjectMats[] skinmats;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}
	
	public virtual void Main () {
		
	}
}

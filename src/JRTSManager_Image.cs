/*
 * Holds the HUD's full and empty progress bar textures, set when the scene is built.
 */
using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSManager_Image : MonoBehaviour
{
	public Texture progressBarFull;
	public Texture progressBarEmpty;
}

using UnityEngine;


//------------------------------------------------------------------------------//

[System.Serializable]

public class JRTSObjectMats
{
}

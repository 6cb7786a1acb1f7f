using UnityEngine;

/// <summary>
/// Holds no fields or behaviour; Start and Update are empty.
/// </summary>
public class CSRTSUnitInfo : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}

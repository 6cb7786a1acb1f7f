/*
 * Holds tuning values for a spaceship unit's thrust, banking, turning, mass and drag, and keeps
 * the latest thrust and turn inputs in private fields; Start and Update have empty bodies.
 */
using UnityEngine;

public class CSRTSSpaceshipUnitControl : MonoBehaviour
{

    public float forwardThrust = 5000;
    public float backwardThrust = 2500;

    private float thrust;

    public float bankAmount = 0.1f;

    public float bankSpeed = 0.2f;

    public Vector3 bankAxis = new Vector3(-1, 0, 0);

    public float turnSpeed = 5f;
    private float turn;

    public Vector3 forwardDirection = new Vector3(0,0,1);

    public float mass = 5;


    public float sqrdSpeedThresholdForDrag = 25;
    public float superDrag = 2f;

    public float fastDrag = 0.5f;

    public float slowDrag = 0.01f;


    public float sqrdAngularSpeedThresholdForDrag = 5;
    public float superADrag = 2f;
    public float fastADrag = 1f;
    public float slowADrag = 0.1f;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        
    }

    void Thrust(float t)
    {
        // Input is limited to -1..1, so 3 becomes 1 and -0.4 stays -0.4.
        thrust = Mathf.Clamp(t, -1, 1);
    }

    void Turn(float t)
    {
        // The clamped input is scaled by turnSpeed, so an input of 0.5 with the default 5 gives a
        // turn of 2.5.
        turn = Mathf.Clamp(t, -1, 1) * turnSpeed;
    }
}

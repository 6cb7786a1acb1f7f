/*
 * Drives a Rigidbody ship from two inputs, thrust and turn. Callers set them through Thrust/Turn
 * or ThrustControl/RotateControl, and Update turns them each frame into a relative force, a
 * relative torque about the local up axis, and a drag chosen by speed. Start gives the rigidbody
 * this script's mass and switches off its gravity.
 */
using UnityEngine;


//------------------------------------------------------------------------------//
[System.Serializable][RequireComponent (typeof(Rigidbody))]

public class JRTSSpaceshipUnitControl : MonoBehaviour
{
	public float forwardThrust = 5000;
	/// <summary>
	/// Scales a zero or negative thrust input: with thrust -1 the force is -1 * 0.5 * 5000 = -2500,
	/// half the forward figure.
	/// </summary>
	public float backwardThrust = 0.5f*5000;
	
	public float bankAmount = 0.1f;
	public float bankSpeed = 0.2f;
	public Vector3 bankAxis =new Vector3(-1,0,0);
	public float turnSpeed = 5f;
	public Vector3 forwardDirection = new Vector3(0,0,1);
	public float mass = 5;
    /// <summary>
    /// Compared with velocity.sqrMagnitude, so 25 means a speed of 5 units per second.
    /// </summary>
    public float sqrdSpeedThresholdForDrag = 25;
	public float superDrag = 2;
	public float fastDrag = 0.5f;
	public float slowDrag = 0.01f;
    public float sqrdAngularSpeedThresholdForDrag = 5;
	public float superADrag = 2;
	public float fastADrag = 1.0f;
	public float slowADrag = 0.1f;
	
	
	private float thrust=0;
	private float turn=0;
	
	
	
	
	public virtual void Thrust(float t) {	thrust = Mathf.Clamp(t, -1.0f, 1.0f);}
	/// <summary>
	/// Stores the clamped input already multiplied by turnSpeed, so turn spans ±turnSpeed and
	/// Update applies it directly as torque.
	/// </summary>
	public virtual void Turn(float t) {	turn = Mathf.Clamp(t, -1.0f, 1.0f) * turnSpeed;	}
	
	
	public JRTSUnitInfo shipinfo;
	private bool thrustGlowOn;
	
	public virtual void Start () 
	{
		gameObject.rigidbody.mass = mass;
		// disable gravity
		rigidbody.useGravity = false;
		shipinfo = (JRTSUnitInfo)transform.GetComponent(typeof(JRTSUnitInfo));
	}
	
	
	
	
	
	public virtual void  Update ()
	{
		// compute thrust drag
	
		float _thrust = this.thrust;
		if(this.thrust <= 0)
		{
			_thrust *=backwardThrust;
		}
		else
		{
			_thrust *=forwardThrust;
		}		
		
		// Drag stays low only while thrusting. Thrust 0.5 at speed 6 (sqr 36 > 25) gives fastDrag
		// 0.5, and at speed 3 it gives slowDrag 0.01. Released input gives superDrag 2, which
		// slows the ship.
		if(Mathf.Abs(thrust)>0.01f )
		{
			if(rigidbody.velocity.sqrMagnitude > this.sqrdSpeedThresholdForDrag)	rigidbody.drag = this.fastDrag;	else	rigidbody.drag = this.slowDrag;
		}
		else	rigidbody.drag = this.superDrag;
		
		
		// compute pitch drag
		if(Mathf.Abs(turn)>0.01f )
		{
			if(rigidbody.angularVelocity.sqrMagnitude > this.sqrdAngularSpeedThresholdForDrag)	rigidbody.angularDrag = this.fastADrag;	else	rigidbody.angularDrag = this.slowADrag;
		}
		else	rigidbody.angularDrag = this.superADrag;

		rigidbody.AddRelativeTorque( Vector3.up * turn * Time.deltaTime);
		
		
		rigidbody.AddRelativeForce(forwardDirection * _thrust * Time.deltaTime);
		
		
		
		Vector3 forward = transform.TransformDirection(Vector3.forward); 
		Debug.DrawRay(transform.position, forward*10, Color.green);
	}

	
	public virtual void FixedUpdate()
	{
		
		Debug.DrawLine(transform.position,new Vector3(transform.position.x,0,transform.position.z),Color.white);
	}
	
	
	
	
	
	/// <summary>
	/// Unlike Thrust, stores the value unclamped, so inputs beyond ±1 scale the force past
	/// forwardThrust or backwardThrust.
	/// </summary>
	public virtual void ThrustControl(float thrustdir)	{	thrust = thrustdir;	}
	public virtual void RotateControl(float rotatedir)	{	turn = rotatedir*turnSpeed;	}
	
	public virtual void Main () {
		
	}
}

/*
 * Flies ships in a freshly built scene and checks how thrust, turning and their control commands
 * move the ships and set their linear and angular drag.
 */
using UnityEngine;
using Xunit;

public class FlyingTests
{
	/// <summary>
	/// xUnit makes a new instance for every test, so each test gets a new scene; BuildScene clears
	/// the old objects and time.
	/// </summary>
	GameObject[] ships = Program.BuildScene();

	JRTSSpaceshipUnitControl Control(int ship) { return Scenes.Get<JRTSSpaceshipUnitControl>(ships[ship]); }
	Rigidbody Body(int ship) { return ships[ship].rigidbody; }

	[Fact]
	public void ThrustMovesTheShipAlongItsForward()
	{
		Program.Command("Thrust 1");
		Scenes.Run(50);
		Assert.True(ships[0].transform.position.z > 5);
		Assert.Equal(0, ships[0].transform.position.x, 4);
	}

	// The flown Fighter gets the command; the Cruiser, at Thrust(1), is the measure.
	[Theory]
	[InlineData("Thrust -1", -0.5f)]
	[InlineData("Thrust 3", 1)]
	[InlineData("ThrustControl 3", 3)]
	public void ReverseUsesBackwardThrustAndOnlyThrustClamps(string command, float ratio)
	{
		Program.Command(command);
		Control(1).Thrust(1);
		Scenes.Run(1);
		// Both ships start at rest and step once, so the velocities compare the two forces:
		// reverse thrust gives half, Thrust 3 gives the same as Thrust 1, ThrustControl 3 gives
		// three times as much.
		Assert.Equal(ratio * Body(1).velocity.z, Body(0).velocity.z, 5);
	}

	[Fact]
	public void DragIsSuperWithNoCommandThenSlowOrFastBySpeed()
	{
		Scenes.Run(1);
		// With no command the drag is expected to be 2, 0.01 while thrusting, and 0.5 once the
		// speed passes 5, since a squared speed of 25 means a speed of 5.
		Assert.Equal(2, Body(0).drag);
		Control(0).Thrust(1);
		Scenes.Run(1);
		Assert.Equal(0.01f, Body(0).drag);
		Scenes.Run(20);
		Assert.True(Body(0).velocity.sqrMagnitude > 25);
		Assert.Equal(0.5f, Body(0).drag);
	}

	[Fact]
	public void AngularDragFollowsTheSameRuleAndTurningChangesTheHeading()
	{
		Scenes.Run(1);
		Assert.Equal(2, Body(0).angularDrag);
		Control(0).Turn(1);
		Scenes.Run(1);
		Assert.Equal(0.1f, Body(0).angularDrag);
		Control(0).RotateControl(1000);
		Scenes.Run(10);
		Assert.Equal(1, Body(0).angularDrag);
		Assert.True(ships[0].transform.forward.x > 0.1f);
	}
}

/*
 * Fires the first ship's weapons through commands and clicks and checks where the weapons and
 * their shots stand, which slot group each request fires, and how the fire rate spaces the shots.
 */
using UnityEngine;
using Xunit;

public class WeaponTests
{
	GameObject[] ships = Program.BuildScene();

	JRTSUnitWeaponSlot[] Slots() { return Scenes.Get<JRTSUnitWeaponControl>(ships[0]).slots; }

	[Fact]
	public void WeaponsStandAtTheirSocketsAndFollowTheShip()
	{
		Scenes.Run(1);
		// Slot 2 has no weapon, so it has no holder.
		Assert.Null(Slots()[2].holderweapmount);
		Program.Command("Thrust 1");
		Program.Command("RotateControl 1000");
		Scenes.Run(10);
		Assert.True(ships[0].transform.forward.x > 0.1f);
		for (int i = 0; i < 2; i++)
		{
			JRTSUnitWeaponSlot slot = Slots()[i];
			Assert.True(Scenes.Distance(slot.holderweapmount.position, slot.socket.position) < 0.001f);
			Assert.True(Scenes.Distance(slot.holderweapmount.forward, ships[0].transform.forward) < 0.001f);
		}
	}

	[Fact]
	public void ClickFiresGroupZeroOnce()
	{
		Scenes.Run(2);
		Program.Command("click");
		Scenes.Run(1);
		Assert.Single(Scenes.Shots());
		// The click takes effect in the next frame, so one shot appears near group 0's socket.
		Assert.True(Scenes.Distance(Scenes.Shots()[0].transform.position, Slots()[0].socket.position) < 0.2f);
		Scenes.Run(200);
		// Still a single shot after 200 frames, so one click fires once.
		Assert.Single(Scenes.Shots());
	}

	[Fact]
	public void FireAssignFiresOnlyItsGroupAndTheShotFliesAlongTheWeapon()
	{
		// A 90 degree turn about up points the ship's forward along +x.
		ships[0].transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
		Scenes.Run(2);
		Program.Command("FireAssign 1");
		Scenes.Run(5);
		GameObject shot = Assert.Single(Scenes.Shots());
		Assert.True(shot.active);
		Assert.True(Scenes.Distance(shot.rigidbody.velocity, new Vector3(4, 0, 0)) < 0.001f);
		// At 4 units a second, the 5 frames of 0.02 seconds carry the shot 0.4 along x from group
		// 1's socket.
		Assert.True(Scenes.Distance(shot.transform.position, Slots()[1].socket.position + new Vector3(0.4f, 0, 0)) < 0.01f);
	}

	[Fact]
	public void ARequestWithinFirerateWaitsThenFiresByItself()
	{
		Scenes.Run(2);
		Program.Command("FireAssign 0");
		Scenes.Run(1);
		Program.Command("FireAssign 0");
		// The second request falls within the fire rate, so no second shot appears in 100 frames;
		// it fires by itself within the next 60.
		Scenes.Run(100);
		Assert.Single(Scenes.Shots());
		Scenes.Run(60);
		Assert.Equal(2, Scenes.Shots().Count);
	}
}

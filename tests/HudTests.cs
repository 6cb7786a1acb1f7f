/*
 * Draws one GUI pass after a frame and checks which labels and icons the HUD writes in fighter and
 * commander mode and for which ship.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	GameObject[] ships = Program.BuildScene();

	string Draw()
	{
		Scenes.Run(1);
		return Scenes.GUIPass();
	}

	[Fact]
	public void FighterModeShowsTheFlownShipsPanelAndIconsOfTheOthers()
	{
		// The Cruiser at (20, 0, 10) is 50 in front of the camera and projects to screen (607.85,
		// 196.08); its 200 wide label is centred on x=607.85 and sits 10 above y=403.92, which is
		// 600 minus 196.08, and the 16 square texture is centred on that same point.
		Assert.Equal(new[] {
			"Label 0,60,100,20 Ship:Fighter", "Label 0,80,100,20 Team:0", "Label 0,100,100,20 Health:100/100",
			"Label 0,120,100,20 Shield:100/100", "Label 0,140,100,20 Weap:Laser", "Label 0,160,100,20 Weap:Missile",
			"Label 507.85,393.92,200,20 Cruiser", "DrawTexture 599.85,395.92,16,16 progressBarFull", "" },
			Draw().Split('\n'));
	}

	[Fact]
	public void CommanderModeShowsEveryIconAndShipFliesAnother()
	{
		Program.Command("mode commander");
		string commander = Draw();
		Assert.DoesNotContain("Ship:", commander);
		Assert.Contains("200,20 Fighter", commander);
		Assert.Contains("200,20 Cruiser", commander);
		Program.Command("mode fighter");
		Program.Command("ship " + Scenes.Get<JRTSUnitInfo>(ships[1]).unittag_name);
		string cruiser = Draw();
		Assert.Contains("Ship:Cruiser", cruiser);
		Assert.Contains("200,20 Fighter", cruiser);
		Assert.DoesNotContain("200,20 Cruiser", cruiser);
	}

	[Fact]
	public void AUnitBehindTheCameraGetsNoIcon()
	{
		Program.Command("mode commander");
		// At z=-50 the Cruiser is behind the camera at z=-40, so its depth is negative.
		ships[1].transform.position = new Vector3(20, 0, -50);
		string output = Draw();
		Assert.Contains("200,20 Fighter", output);
		Assert.DoesNotContain("Cruiser", output);
	}
}

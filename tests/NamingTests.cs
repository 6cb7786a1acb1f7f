/*
 * Checks that a unit is tagged with its name, an underscore and a count shared by all units, that
 * the tag is given when the unit first wakes, and that it then stays the same.
 */
using UnityEngine;
using Xunit;

public class NamingTests
{
	[Fact]
	public void UnitsAreTaggedWithTheirNameAndACountAcrossAllUnits()
	{
		// The count is static and keeps growing from test to test, so the expected tags are
		// offsets from its value here.
		int before = JRTSUnitInfo.id;
		GameObject[] ships = Program.BuildScene();
		GameObject probe = new GameObject("Probe");
		probe.AddComponent<JRTSUnitInfo>().unitname = "Probe";
		probe.active = false;
		Scene.Add(probe);
		Assert.Equal("Probe", Scenes.Get<JRTSUnitInfo>(probe).unitname);
		// Scene.Add wakes only active objects, so the inactive probe has no tag yet; it gets the
		// next count on the first frame after it is activated.
		Assert.Equal(string.Empty, Scenes.Get<JRTSUnitInfo>(probe).unittag_name);
		probe.active = true;
		Scene.Frame();
		Assert.Equal("Fighter_" + (before + 1), Scenes.Get<JRTSUnitInfo>(ships[0]).unittag_name);
		Assert.Equal("Cruiser_" + (before + 2), Scenes.Get<JRTSUnitInfo>(ships[1]).unittag_name);
		Assert.Equal("Probe_" + (before + 3), Scenes.Get<JRTSUnitInfo>(probe).unittag_name);
		Scene.Frame();
		Assert.Equal("Probe_" + (before + 3), Scenes.Get<JRTSUnitInfo>(probe).unittag_name);
	}
}

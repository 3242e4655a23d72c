/*
 * Covers scenery scripts that react to trigger messages, lay out children in edit mode, or draw
 * gizmos. Triggers are sent by hand with SendMessage, and gizmo output is read back from the
 * console, where each drawn line is expected as text starting with DrawLine.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : EngineTest
{
	[Fact]
	public void CarEnteringAFloorLeavesOnlyItsReflectionAndHidesTheListedRenderers()
	{
		MirrorReflectionCustom[] mirrors = Enumerable.Range(1, 3).Select(i => new GameObject("Floor" + i).AddComponent<MirrorReflectionCustom>()).ToArray();
		GameObject trigger = new GameObject("Floor_2_Trigger");
		FloorActivator activator = trigger.AddComponent<FloorActivator>();
		activator.floorOne = mirrors[0];
		activator.floorTwo = mirrors[1];
		activator.floorThree = mirrors[2];
		activator.FloorToActivate = 2;
		MeshRenderer wall = new GameObject("Wall").AddComponent<MeshRenderer>();
		trigger.AddComponent<FloorDesactivator>().objectsToDisable = new[] { wall };
		GameObject car = new GameObject("Car", typeof(Collider));
		car.tag = "Car";
		trigger.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		// Only the mirror named by FloorToActivate stays enabled; the listed wall is hidden on
		// entry and shown again on exit.
		Assert.Equal(new[] { false, true, false }, mirrors.Select(m => m.enabled));
		Assert.False(wall.enabled);
		trigger.SendMessage("OnTriggerExit", car.GetComponent<Collider>());
		Assert.True(wall.enabled);
	}

	[Fact]
	public void ArrangerLaysOutChildrenInEditModeAndRemovesItselfInPlay()
	{
		// Application.isPlaying is static, so each half sets it first; in edit mode three children
		// are expected with the third at z of 10.
		Application.isPlaying = false;
		Arranger arranger = new GameObject("Row").AddComponent<Arranger>();
		for (int i = 0; i < 3; i++)
		{
			Scene.Child(arranger.gameObject, "Item" + i);
		}
		Host.Frame(0.02f);
		Assert.Equal(10, arranger.transform.GetChild(2).localPosition.z);
		Assert.NotNull(arranger.GetComponent<Arranger>());

		Application.isPlaying = true;
		GameObject played = new GameObject("PlayedRow", typeof(Arranger));
		Host.Frame(0.02f);
		// In play mode the Arranger is expected to remove itself after one frame.
		Assert.Null(played.GetComponent<Arranger>());
	}

	[Fact]
	public void SpawnPointsAndParkSpotsDrawTheirArrowsAndBoxes()
	{
		// Console.Out is swapped inside try/finally so the real console comes back even if drawing
		// throws.
		StringWriter console = new StringWriter();
		TextWriter standard = Console.Out;
		Console.SetOut(console);
		try
		{
			new GameObject("SpawnPoint", typeof(SpawnPoint)).SendMessage("OnDrawGizmos");
			new GameObject("TruckSpawnPoint", typeof(TruckSpawnPoint)).SendMessage("OnDrawGizmos");
			GameObject spot = new GameObject("ParkSpot", typeof(ParkSpot));
			// The object is already active and SetActive only refreshes on a change, so this call
			// changes nothing.
			spot.SetActive(true);
			spot.SendMessage("OnDrawGizmos");
		}
		finally
		{
			Console.SetOut(standard);
		}
		string[] lines = console.ToString().Split('\n').Select(l => l.Trim()).ToArray();
		// The three drawers together must write 48 DrawLine lines.
		Assert.Equal(15 + 18 + 15, lines.Count(l => l.StartsWith("DrawLine")));
		Assert.Contains("DrawLine (-1.00, -0.50, -3.00) (1.00, -0.50, -3.00) RGBA(1.000, 0.000, 0.000, 1.000)", lines);
	}
}

/*
 * Presses start in carRace and steps up to 150 frames until Signals.isready, recording each change
 * of lit signal.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BuildTests : GameTest
{
	[Fact]
	public void StartButtonTurnsTheLightsRedYellowGreenAndSetsTheRaceOff()
	{
		Run("load carRace", "wait 4");
		var lights = Get<Signals>("signals");
		Assert.True(Active("startButton"));
		Run("press signals StartGame");
		Assert.False(Active("startButton"));
		var seen = new List<string>();
		for (int frame = 0; frame < 150 && !Signals.isready; frame++)
		{
			var light = lights.redLight.active ? "red" : lights.yellowLight.active ? "yellow" : lights.greenLight.active ? "green" : "none";
			// Only changes are kept; green never enters the list because the loop ends in the step
			// that sets isready.
			if (seen.LastOrDefault() != light) seen.Add(light);
			SceneRunner.Step();
		}
		Assert.True(Signals.isready);
		Assert.True(lights.greenLight.active);
		Assert.Equal(new[] { "red", "yellow" }, seen);
		Assert.Equal(0, SceneRunner.Exceptions);
	}
}

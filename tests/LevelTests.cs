/*
 * Tests the playable level: each test resets the world with Game.Start and chosen saved prefs,
 * drives it with Run command strings, and checks objects, physics bodies, PlayerPrefs and
 * Engine.log lines. Body and Completion look up the car's Rigidbody2D and a bar's completion
 * event, and Spy counts collisions on the car.
 */
using System.Linq;
using ProgressBar;
using ProgressBar.Utils;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

public class LevelTests {

	static Rigidbody2D Body () {
		return Named("Car").GetComponent<Rigidbody2D>();
	}

	/// <summary>
	/// Reads the private instance field OnCompleteMethods by reflection so a test can count
	/// completions; if that field is renamed, GetField returns null and the GetValue call throws.
	/// </summary>
	static OnCompleteEvent Completion (MonoBehaviour bar) {
		return (OnCompleteEvent)bar.GetType().GetField("OnCompleteMethods", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(bar);
	}

	// Driving

	[Fact]
	public void SavedUpgradesApplyAndWDrivesUntilTheFinish () {
		// With speed 1 the car's maxSpeed is 350, and kalkan 2 shows only K1 and K2. After the
		// finish the body stops, yet A still turns it positive and D negative.
		Game.Start("Level 1", ("benzin", 20f), ("guc", 1100), ("speed", 1), ("kalkan", 2));
		CarController car = Named("Car").GetComponent<CarController>();
		Assert.Equal(1100, car.power);
		Assert.Equal(350, car.maxSpeed);
		Assert.Equal(new[] { true, true, false }, new[] { "K1", "K2", "K3" }.Select(k => Named(k).activeSelf));
		Run("hold W 20");
		Assert.True(car.transform.position.x > 10);
		Run("touch Car Finish");
		Run("frames 2");
		Assert.Equal(0, Body().velocity.magnitude);
		Run("hold A 2");
		Assert.True(Body().angularVelocity > 0);
		Run("hold D 4");
		Assert.True(Body().angularVelocity < 0);
	}

	[Fact]
	public void WDoesNotDriveACarHighAboveTheGround () {
		Game.Start("Level 1", ("benzin", 20f), ("guc", 1100));
		Named("Car").transform.position = new Vector3(0, 5, 0);
		Run("hold W 20");
		Assert.Equal(0, Body().velocity.magnitude);
	}

	[Fact]
	public void WithTheFuelGoneTheGameIsOverAndTheCarStops () {
		// A benzin of 0.1 outlasts two frames of W but not a further twenty; only then is GAME
		// OVER logged and fail saved as 1.
		Game.Start("Level 1", ("benzin", 0.1f), ("guc", 1100));
		Run("hold W 2");
		Assert.DoesNotContain("GAME OVER", Engine.log);
		Run("hold W 20");
		Run("frames 2");
		Assert.Contains("GAME OVER", Engine.log);
		Assert.Equal(1, PlayerPrefs.GetInt("fail"));
		Assert.Equal(0, Body().velocity.magnitude);
	}

	[Fact]
	public void ROnlyFlipsAnUpsideDownCar () {
		// R leaves an upright car where it is; only at z = 180 does it reset the angle and lift
		// the car from y 2 to 5.
		Game.Start("Level 1");
		Transform car = Named("Car").transform;
		Run("press R");
		Assert.Equal(2, car.position.y);
		car.eulerAngles = new Vector3(0, 0, 180);
		Run("press R");
		Assert.Equal(0, car.eulerAngles.z);
		Assert.Equal(5, car.position.y);
	}

	[Fact]
	public void SpeedIsClampedToTheSavedTiersTopSpeed () {
		// Tier 3 caps the speed at 390, against 350 for tier 1 in the first test.
		Game.Start("Level 1", ("benzin", 20f), ("guc", 1100), ("speed", 3));
		Run("hold W 100");
		Run("frames 2");
		Assert.Equal(390, Body().velocity.magnitude, 2);
	}

	// Distance bar

	[Fact]
	public void DistanceBarFillsTwoPercentATriggerStepAndCompletes () {
		Game.Start("Level 1", ("benzin", 100f), ("guc", 1100));
		ProgressBarBehaviour bar = Named("ProgressBar").GetComponent<ProgressBarBehaviour>();
		int completed = 0;
		Completion(bar).AddListener(() => completed++);
		Run("hold W 100");
		// Example: distance 330 gives step 13, so the bar should read 2 * (14 / 2) = 14. Integer
		// division rounds an odd step up to the next even value, while step 12 stays 12.
		int step = (int)(crasher.distance / 25);
		Assert.InRange(step, 10, 70);
		Assert.Equal(2 * ((step + 1) / 2), bar.Value);
		Run("hold W 400");
		Run("frames 20");
		Assert.Equal(100, bar.Value);
		Assert.Equal("100 %", Named("ProgressText").GetComponent<Text>().text);
		// Reaching 100 fires the listener once, not once for every frame spent at 100.
		Assert.Equal(1, completed);
	}

	[Fact]
	public void DistanceBarGainsOnceAStepAtItsSpeed () {
		Game.Start("Level 1");
		Run("load Level 1");
		ProgressBarBehaviour bar = Named("ProgressBar").GetComponent<ProgressBarBehaviour>();
		Transform car = Named("Car").transform;
		car.position = new Vector3(125, 2, 0);
		Run("frames 1");
		Assert.Equal(0, bar.TransitoryValue);
		// At x = 125 the shown value has not moved. At 155 it moves 120 × 0.02 = 2.4 in one frame,
		// and twenty frames later Value settles at 2.
		car.position = new Vector3(155, 2, 0);
		Run("frames 1");
		Assert.Equal(120 * 0.02f, bar.TransitoryValue, 3);
		Run("frames 20");
		Assert.Equal(2, bar.Value);
		Assert.Equal("2 %", Named("ProgressText").GetComponent<Text>().text);
	}

	[Fact]
	public void DistanceBarClampsTo0And100 () {
		Game.Start("Level 1");
		ProgressBarBehaviour bar = Named("ProgressBar").GetComponent<ProgressBarBehaviour>();
		Run("call ProgressBar IncrementValue 150");
		Assert.Equal(100, bar.Value);
		Run("call ProgressBar DecrementValue 250");
		Assert.Equal(0, bar.Value);
		bar.Value = 150;
		Assert.Equal(100, bar.Value);
		bar.Value = -50;
		Assert.Equal(0, bar.Value);
	}

	// Radial bar

	[Fact]
	public void RadialBarFillsItsRingAtItsSpeedClampsAndCompletes () {
		Game.Start("Level 1");
		ProgressRadialBehaviour radial = Named("ProgressRadial").GetComponent<ProgressRadialBehaviour>();
		Image ring = radial.GetComponent<Image>();
		int completed = 0;
		Completion(radial).AddListener(() => completed++);
		// The ring fills 0.01 a frame (0.1 after ten) and stops at 0.6. A second +60 clamps at 100
		// and completes once, and -150 sets Value to 0 at once while the ring drains.
		Run("call ProgressRadial IncrementValue 60");
		Run("frames 10");
		Assert.Equal(0.1f, ring.fillAmount, 3);
		Run("frames 100");
		Assert.Equal(0.6f, ring.fillAmount, 3);
		Assert.Equal("60 %", Named("RadialText").GetComponent<Text>().text);
		Assert.Equal(0, completed);
		Run("call ProgressRadial IncrementValue 60");
		Run("frames 100");
		Assert.Equal(1, ring.fillAmount);
		Assert.Equal(1, completed);
		Run("call ProgressRadial DecrementValue 150");
		Assert.Equal(0, radial.Value);
		Run("frames 150");
		Assert.Equal(0, ring.fillAmount);
	}

	// Coins

	[Fact]
	public void CoinsAddTheirValueAndPlayTheirEffects () {
		Game.Start("Level 1");
		Run("touch Car Coin5c");
		Assert.Equal(5, ScoreSystem.myScore);
		Run("touch Car Coin25c");
		Run("touch Car Coin100c");
		Assert.Equal(130, ScoreSystem.myScore);
		Assert.Contains("Animation Coin25c", Engine.log);
		Assert.Contains("PlayOneShot Coin100c coin100c", Engine.log);
	}

	[Fact]
	public void ACoinScoresOnceGoesAfterASecondAndFundsTheGarage () {
		// With para 95 saved, one touch of Coin5c brings myScore to 100 and a second touch adds
		// nothing. That 100 later pays for GucArttir1, leaving para at 0.
		Game.Start("Level 1", ("para", 95));
		Run("touch Car Coin5c");
		Run("frames 1");
		Run("touch Car Coin5c");
		Assert.Equal(100, ScoreSystem.myScore);
		Run("frames 45");
		Assert.NotNull(GameObject.Find("Coin5c"));
		Run("frames 5");
		Assert.Null(GameObject.Find("Coin5c"));
		Run("click BackToVehicleSel");
		Run("frames 1");
		Run("call Garage GucArttir1");
		Assert.Equal(0, PlayerPrefs.GetInt("para"));
		Assert.Equal(1, PlayerPrefs.GetInt("guc1ac"));
	}

	// Camera

	[Fact]
	public void CameraFollowsThePlayerAndCTogglesTheZoom () {
		Game.Start("Level 1");
		Transform cam = Named("Main Camera").transform;
		// The camera stays at the origin for three frames before reaching (2, 4, -10). Each C
		// press flips the zoom, first below 14 and then back above 14.9.
		Run("frames 3");
		Assert.Equal(new Vector3(0, 0, -10), cam.position);
		Run("frames 3");
		Assert.Equal(new Vector3(2, 4, -10), cam.position);
		Run("press C");
		Run("frames 50");
		Assert.True(UnityEngine.Camera.main.orthographicSize < 14);
		Run("press C");
		Run("frames 100");
		Assert.True(UnityEngine.Camera.main.orthographicSize > 14.9f);
	}

	// Gun

	[Fact]
	public void GunAimsAtTheMouseAndFiresRockets () {
		Game.Start("Level 1");
		// A mouse at (400, 600) turns the gun to 90 degrees and the rocket leaves at (0, 10). The
		// Flash renderer is on for one frame only.
		Run("mouse 400 600");
		Run("frames 1");
		Assert.Equal(90, Named("Gun").transform.eulerAngles.z, 3);
		Run("press Fire1");
		Vector2 velocity = Named("Rocket(Clone)").GetComponent<Rigidbody2D>().velocity;
		Assert.Equal(0, velocity.x, 3);
		Assert.Equal(10, velocity.y, 3);
		Renderer flash = Named("Flash").GetComponent<Renderer>();
		Assert.True(flash.enabled);
		Run("frames 1");
		Assert.False(flash.enabled);
		Run("frames 50");
		Assert.Null(GameObject.Find("Rocket(Clone)"));
		Time.timeScale = 0.5f;
		Run("press Fire1");
		Run("press Fire1");
		Assert.Equal(2, Engine.objects.Count(o => o.name == "Rocket(Clone)"));
	}

	class Spy : MonoBehaviour {
		public int hits;

		void OnCollisionEnter2D (Collision2D hit) {
			hits++;
		}
	}

	[Fact]
	public void ARocketNeverMeetsThePlayer () {
		Game.Start("Level 1");
		Spy spy = Named("Car").AddComponent<Spy>();
		Run("press Fire1");
		// A rocket touch never reaches the car's collision handler, but the finish touch does, so
		// hits ends at exactly 1.
		Run("touch Rocket(Clone) Car");
		Assert.Equal(0, spy.hits);
		Run("touch Finish Car");
		Assert.Equal(1, spy.hits);
	}

	// Clean-up

	[Fact]
	public void CarriedOverSelectorsAndBrokenCratesAreRemoved () {
		Game.Start("VehicleLevelSelector");
		// CarSpawner survives one frame into Level 1, but it and the other selector objects are
		// gone five frames later. The Crate goes after 21 more frames.
		Run("call MoreGame playgame");
		Run("frames 1");
		Assert.NotNull(GameObject.Find("CarSpawner"));
		Run("frames 5");
		Assert.All(new[] { "LevelSelector", "CarSpawner", "CarEnabler", "Deleter" }, n => Assert.Null(GameObject.Find(n)));
		Assert.NotNull(GameObject.Find("Crate"));
		Run("frames 21");
		Assert.Null(GameObject.Find("Crate"));
	}
}

/*
 * Tests the vehicle and level selector scene: car choice, store links, scene changes, and the
 * garage that spends para on stat tiers saved in PlayerPrefs. Each test starts the scene with
 * Game.Start and calls MoreGame or Garage methods by name through Run.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class SelectorTests {

	[Fact]
	public void CarChoiceWrapsBothWaysAndShowsOnlyTheChosenCar () {
		Game.Start("VehicleLevelSelector");
		// carIndex is read through the type, so it is set to 0 first. Three nexts from Car1 wrap
		// back to Car1, and one previous wraps to Car3.
		MoreGame.carIndex = 0;
		string[] cars = { "Car1", "Car2", "Car3" };
		for (int i = 0; i < 3; i++) Run("call MoreGame showNextcar");
		Assert.Equal(new[] { true, false, false }, cars.Select(c => Named(c).activeSelf));
		Run("call MoreGame showPreviouscar");
		Assert.Equal(new[] { false, false, true }, cars.Select(c => Named(c).activeSelf));
		Assert.Contains("SECILI Car3", Engine.log);
	}

	[Fact]
	public void StoreButtonsOpenTheirPages () {
		Game.Start("VehicleLevelSelector");
		string[] games = { "policecarsniper", "armykillersniper", "armyswatstrike", "armouredsoldiercar", "driftcar3d", "speedmotoracing3d", "chaosinthecity", "sniperassassin", "taxidriversimulator" };
		foreach (string game in games) Run("call MoreGame " + game);
		// Assert.Equal compares sequences, so each call must log exactly one OpenURL, in call
		// order.
		Assert.Equal(games.Select(g => "OpenURL market://details?id=com.welsarix." + g), Engine.log.Where(l => l.StartsWith("OpenURL")));
	}

	[Fact]
	public void ScenesChangeByTheirButtons () {
		Game.Start("VehicleLevelSelector");
		Run("click LevelSelect");
		Assert.Contains("Animation VehicleSel VehicleSelFadeIn", Engine.log);
		Assert.Contains("Animation LevelSel LevelSelFadeOut", Engine.log);
		Run("click BackToMainMenu");
		Run("frames 1");
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Assert.Null(GameObject.Find("CarSpawner"));
		Assert.Null(GameObject.Find("CarEnabler"));

		Game.Start("VehicleLevelSelector");
		Run("call MoreGame playgame");
		Assert.Equal("Level 1", Application.loadedLevelName);
		// Leaving the level resets timeScale from 0.5 to 1.
		Time.timeScale = 0.5f;
		Run("click BackToVehicleSel");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("VehicleLevelSelector", Application.loadedLevelName);
	}

	[Fact]
	public void GarageWritesDefaultsAndBuysThreeTiersOfEachStat () {
		Game.Start("VehicleLevelSelector", ("para", 3000));
		Assert.Equal(20, PlayerPrefs.GetFloat("benzin"));
		Assert.Equal(1100, PlayerPrefs.GetInt("guc"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		for (int tier = 1; tier <= 3; tier++) {
			foreach (string buy in new[] { "BenzinArttir1", "GucArttir1", "KalkanArttir1", "KGArttir1", "SpeedArttir1" }) {
				Run("call Garage " + buy);
				Run("frames 1");
			}
			// Index 0 is padding so the tier indexes the array directly. benzin reaches 52, 82,
			// then 121, guc reaches 1300, 1500, then 1700, and the other stats equal the tier.
			Assert.Equal(new[] { 0, 52, 82, 121 }[tier], PlayerPrefs.GetFloat("benzin"));
			Assert.Equal(new[] { 1100 + 200 * tier, tier, tier, tier }, new[] { "guc", "kalkan", "kg", "speed" }.Select(k => PlayerPrefs.GetInt(k)));
		}
		// Fifteen buys use up all 3000 para.
		Assert.Equal(0, PlayerPrefs.GetInt("para"));
		foreach (string stat in new[] { "benzin", "guc", "kalkan", "kg", "speed" }) {
			Assert.Equal(1, PlayerPrefs.GetInt(stat + "3ac"));
			Assert.True(Named(stat + "1").activeSelf && Named(stat + "3_3").activeSelf);
			Assert.False(Named(stat + "arti").activeSelf);
		}
	}

	[Fact]
	public void ABuyWithTooFewCoinsChangesNothing () {
		// 99 para is short of the tier 1 guc price, which the other tests show as 100, so nothing
		// changes.
		Game.Start("VehicleLevelSelector", ("para", 99));
		Run("call Garage GucArttir1");
		Run("frames 1");
		Assert.Equal(99, PlayerPrefs.GetInt("para"));
		Assert.Equal(1100, PlayerPrefs.GetInt("guc"));
		Assert.Equal(0, PlayerPrefs.GetInt("guc1ac"));
		Assert.False(Named("guc1").activeSelf);
	}

	[Fact]
	public void DefaultsAreWrittenOnlyOnTheFirstLaunch () {
		Game.Start("VehicleLevelSelector", ("para", 100));
		Run("call Garage GucArttir1");
		// Reloading the scene after a buy keeps guc at 1300 instead of writing the default 1100
		// again.
		Run("load VehicleLevelSelector");
		Run("frames 1");
		Assert.Equal(1300, PlayerPrefs.GetInt("guc"));
	}
}
